/*
 * Code-behind for a stack layout whose children come from compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AirComixForms
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DownloadCell : StackLayout
	{
		public DownloadCell ()
		{
			InitializeComponent ();
		}
	}
}
