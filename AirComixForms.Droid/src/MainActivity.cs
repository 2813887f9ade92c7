using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using AirComixPCL;
using Plugin.CurrentActivity;
using Xamarin.Forms;

[assembly: Dependency(typeof(AirComixForms.Droid.RealDevice))]
[assembly: ExportRenderer(typeof(AirComixForms.AirComixView), typeof(AirComixForms.Droid.AirComixViewRenderer))]

namespace AirComixForms.Droid
{
    /// <summary>
    /// The launcher activity: starts Forms and the app. SingleTop, so the sign-in interceptors bring this instance
    /// back instead of starting another.
    /// </summary>
    [Activity(Label = "AirComix", Theme = "@style/MainTheme", MainLauncher = true, LaunchMode = LaunchMode.SingleTop,
        ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize)]
    public class MainActivity : Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            Xamarin.Forms.Forms.Init(this, savedInstanceState);
            // RealDevice reads the current activity from here.
            CrossCurrentActivity.Current.Init(this, savedInstanceState);
            LoadApplication(new App());
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        /// <summary>With the volume-key option on, volume down and up turn the pages of the book being read.</summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            var book = AirComixOption.UseVolume ? (Xamarin.Forms.Application.Current as App)?.GetCurrentBookPage() : null;
            if (book != null && keyCode == Keycode.VolumeDown)
            {
                book.NextButtonClicked();
                return true;
            }
            if (book != null && keyCode == Keycode.VolumeUp)
            {
                book.PrevButtonClicked();
                return true;
            }
            return base.OnKeyDown(keyCode, e);
        }
    }
}
