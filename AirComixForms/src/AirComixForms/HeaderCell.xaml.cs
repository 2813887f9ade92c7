/*
 * A list view cell whose content comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AirComixForms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HeaderCell : ViewCell
    {
        public HeaderCell()
        {
            // Builds the XAML-declared content; without it the cell is empty.
            InitializeComponent();
        }
    }
}
