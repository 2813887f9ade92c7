/*
 * A stack layout whose child views are defined in its XAML markup.
 */
using Xamarin.Forms;

namespace AirComixForms
{
    public partial class LocalCell : StackLayout
    {
        public LocalCell()
        {
            // Builds the XAML-declared children, so they exist only after this call.
            InitializeComponent();
        }
    }
}
