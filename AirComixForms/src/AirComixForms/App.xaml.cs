/*
 * Sets up the Xamarin.Forms application: the constructor loads the localized string table, applies
 * the saved theme and status bar color, then installs the shell as the main page. Helpers find the
 * page shown in the current shell section or the topmost modal book page, and remap the shared
 * font size style from the stored option. App Center reporting begins on start, and an open book
 * page is notified on sleep.
 */
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Melvibex.PCLController;
using AirComixPCL;
using Xamarin.Essentials;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Crashes;
using Microsoft.AppCenter.Analytics;

namespace AirComixForms
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

            VersionTracking.Track();

            PCLLocal.LoadTable(GetType().Assembly);

            // The stored dark mode option is cast straight to an OSAppTheme value.
            Application.Current.UserAppTheme = (OSAppTheme)AirComixOption.DarkMode;

            Color statusbarBackColor = ThemeHelper.Color("MainColor");
            IRealDevice Device = DependencyService.Get<IRealDevice>();
            Device.SetStatusbarBackgroundColor(statusbarBackColor);

            MainPage = new AppShell();
        }

        public AirComixPage GetCurrentPage()
        {
            return (Shell.Current?.CurrentItem?.CurrentItem as IShellSectionController)?.PresentedPage as AirComixPage;
        }

        public BookPage GetCurrentBookPage()
        {
            // Returns null when the modal stack is empty or its top page is not a BookPage.
            return Shell.Current?.Navigation?.ModalStack?.LastOrDefault() as BookPage;
        }

        public void ResetFontSizeStyle()
        {
            // Option 0 selects medium, 1 selects large, and any other value falls back to small.
            if (AirComixOption.FontSize == 0)
                Resources["FontSizeStyle"] = Resources["MediumFontSize"];
            else if (AirComixOption.FontSize == 1)
                Resources["FontSizeStyle"] = Resources["LargeFontSize"];
            else
                Resources["FontSizeStyle"] = Resources["SmallFontSize"];
        }

        protected override void OnStart()
        {
            AppCenter.Start("APP_CENTER_APP_SECRET", typeof(Analytics), typeof(Crashes));
        }

        protected override void OnSleep()
        {
            GetCurrentBookPage()?.OnApplicationSleep();
        }
    }
}
