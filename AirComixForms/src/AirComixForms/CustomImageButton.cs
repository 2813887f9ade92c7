using Xamarin.Forms;

namespace AirComixForms
{
    /// <summary>
    /// The download button of a server list row.
    /// </summary>
    public class CustomImageButton : ImageButton
    {
    }
}
