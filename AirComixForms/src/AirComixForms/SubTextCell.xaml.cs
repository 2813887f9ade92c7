/*
 * Xamarin.Forms list cell whose layout is defined in XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AirComixForms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SubTextCell : ViewCell
    {
        public SubTextCell()
        {
            // Loads the XAML-declared layout into this cell.
            InitializeComponent();
        }
    }
}
