using Android.App;
using Android.Content.PM;
using Android.OS;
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
    [Activity(Label = "AirComix", MainLauncher = true, LaunchMode = LaunchMode.SingleTop)]
    public class MainActivity : Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Xamarin.Forms.Forms.Init(this, savedInstanceState);
            // RealDevice reads the current activity from here.
            CrossCurrentActivity.Current.Init(this, savedInstanceState);
            LoadApplication(new App());
        }
    }
}
