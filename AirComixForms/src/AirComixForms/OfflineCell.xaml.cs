/*
 * StackLayout whose contents are defined in its compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AirComixForms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OfflineCell : StackLayout
    {
        public OfflineCell()
        {
            // Loads the child views declared in XAML.
            InitializeComponent();
        }
    }
}
