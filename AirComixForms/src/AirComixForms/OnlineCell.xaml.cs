/*
 * StackLayout code-behind whose child views come from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AirComixForms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OnlineCell : StackLayout
    {
        public OnlineCell()
        {
            // Creates the children declared in the XAML.
            InitializeComponent();
        }
    }
}
