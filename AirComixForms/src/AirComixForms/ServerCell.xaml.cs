/*
 * A StackLayout view whose contents are declared in its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AirComixForms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ServerCell : StackLayout
    {
        public ServerCell ()
        {
            // Loads the XAML-declared children.
            InitializeComponent ();
        }
    }
}
