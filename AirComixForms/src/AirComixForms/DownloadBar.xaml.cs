/*
 * A StackLayout whose child views are defined in its paired XAML markup.
 */
using Xamarin.Forms;

namespace AirComixForms
{
    public partial class DownloadBar : StackLayout
    {
        public DownloadBar()
        {
            // Builds the XAML-defined children; without this call the layout stays empty.
            InitializeComponent();
        }
    }
}
