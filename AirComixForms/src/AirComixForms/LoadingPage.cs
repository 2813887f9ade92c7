/*
 * Startup screen that shows a centered 120x120 logo while a background task initializes the app,
 * then replaces the main page with TabbedMainPage. Loading runs its steps in a fixed order. It
 * does platform loading, localization tables and language, then a certificate callback and
 * encoding. It then sets up the thumbnail and bookmark folders, clears the image folder, and sets
 * the default cancel text before app start and the permission request. On Android a loading dialog
 * is shown in the constructor and hidden after the page switch is queued.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using AirComixPCL;
using Melvibex.PCLController;
using Xamarin.Forms;
using static Acr.UserDialogs.ProgressDialogConfig;

namespace AirComixForms
{
    public class LoadingPage : AirComixPage
    {
        public LoadingPage()
        {
            var logo = new Image
            {
                Source = "logo.png",
                BackgroundColor = Color.Transparent
            };

            Content = new AbsoluteLayout
            {
                Children =
                        {
                            logo
                        }
            };
            AbsoluteLayout.SetLayoutBounds(logo, new Rectangle(0.5, 0.5, 120, 120));
            AbsoluteLayout.SetLayoutFlags(logo, AbsoluteLayoutFlags.PositionProportional);

            if (Device.RuntimePlatform == Device.Android)
            {
                UserDialogs.Instance.ShowLoading(null);
            }
            Task.Run(() => Loading());
        }

        private async Task Loading()
        {
            await Task.Delay(1);
            var loader = DependencyService.Get<IShare>();
            await loader.LoadingAsync();
            PCLLocal.LoadTable(typeof(AirComixController).Assembly);
			PCLLocal.CurrentLanguage = PCLDevice.GetLanguage();
            // Added to the process-wide handler. It accepts a certificate only when there are no
            // SSL policy errors.
            System.Net.ServicePointManager.ServerCertificateValidationCallback += (sender, cert, chain, sslPolicyErrors) => {
                return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
            };
            LocalDataSource.InitEncoding();
			PCLFile.CreateDirectory(AirComixPath.ThumbnailFolder);
			PCLFile.CreateDirectory(AirComixPath.BookmarkFolder);
			PCLFile.ClearDirectory(AirComixPath.ImageFolder);
            // Must follow LoadTable and the language choice so the localized text is found.
            DefaultCancelText = PCLLocal.GetString("cancel");
			await AirComixController.AppStarted(this);
			await loader.RequestPermission();
            TabbedMainPage mainPage = new TabbedMainPage();
            // The page swap is marshalled to the UI thread because Loading runs inside Task.Run.
            Device.BeginInvokeOnMainThread(() => {
				Xamarin.Forms.Application.Current.MainPage = mainPage;
			});

            if (Device.RuntimePlatform == Device.Android)
            {
                UserDialogs.Instance.HideLoading();
            }
        }
    }
}
