/*
 * Code-behind for a StackLayout whose content comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AirComixForms
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BookmarkCell : StackLayout
	{
		public BookmarkCell()
		{
			// Builds the views declared in the XAML; without it the layout stays empty.
			InitializeComponent();
		}
	}
}
