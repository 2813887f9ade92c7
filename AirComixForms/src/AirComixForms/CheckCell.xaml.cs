/*
 * Code-behind for a Xamarin.Forms list cell whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AirComixForms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckCell : ViewCell
    {
        public CheckCell()
        {
            // Builds the cell's XAML-declared view tree.
            InitializeComponent();
        }
    }
}
