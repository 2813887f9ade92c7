/*
 * Handles links that return into the app and shows a blocking progress dialog. Both interceptor
 * activities pass the incoming URI to the current Forms page's OAuthCallback, then bring
 * MainActivity back to the front and finish, so they never stay on screen. WaitingDialog is a
 * non-cancelable dialog with an optional message. When it is given a cancel action, tapping its
 * panel runs that action. Disposing it unhooks the handler and dismisses it.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using AndroidX.AppCompat.App;
using Java.Lang;
using Plugin.CurrentActivity;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace AirComixForms.Droid
{
    /// <summary>
    /// Receives the sign-in redirect on the com.melvibex.aircomix scheme at path /oauth2redirect.
    /// NoHistory keeps it off the back stack.
    /// </summary>
    [Activity(Label = "AirComix", NoHistory = true, LaunchMode = LaunchMode.SingleTop, Exported = true)]
    [IntentFilter(new[] { Android.Content.Intent.ActionView },
    Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable },
    DataSchemes = new[] { "com.melvibex.aircomix" },
    DataPath = "/oauth2redirect")]
    public class CustomUrlSchemeInterceptorActivity : Activity
    {
        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // 認証後の戻り
            var uri_android = new Uri(Intent.Data.ToString());
            // If there is no App or no current page, the URI is dropped silently, but MainActivity
            // is still brought forward.
            var application = Xamarin.Forms.Application.Current as App;
            if (application != null)
            {
                var currentPage = application.GetCurrentPage();
                if (currentPage != null)
                {
                    currentPage.OAuthCallback(uri_android);
                }
            }
            // ClearTop with SingleTop hands the intent to a running MainActivity and removes
            // activities above it, instead of starting a second copy.
            var intent = new Intent(this, typeof(MainActivity));
            intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
            StartActivity(intent);
            // Finish together with NoHistory leaves nothing of this activity on the back stack.
            Finish();
        }
    }
    /// <summary>
    /// Same flow as the activity above, but it matches any URI with the aircomix scheme, with no
    /// path restriction.
    /// </summary>
    [Activity(Label = "AirComix", NoHistory = true, LaunchMode = LaunchMode.SingleTop, Exported = true)]
    [IntentFilter(new[] { Android.Content.Intent.ActionView },
    Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable },
    DataSchemes = new[] { "aircomix" })]
    public class CustomUrlSchemeInterceptorActivity2 : Activity
    {
        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var uri_android = new Uri(Intent.Data.ToString());
            var application = Xamarin.Forms.Application.Current as App;
            if (application != null)
            {
                var currentPage = application.GetCurrentPage();
                if (currentPage != null)
                {
                    currentPage.OAuthCallback(uri_android);
                }
            }
            var intent = new Intent(this, typeof(MainActivity));
            intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
            StartActivity(intent);
            Finish();
        }
    }
    /// <summary>
    /// The constructor turns off cancelling by Back and by touches outside, so the dialog ends
    /// through the cancel panel or through Dispose.
    /// </summary>
    public class WaitingDialog : Dialog
    {
        Action cancel;
        string text;

        Android.Widget.LinearLayout layout;
        public WaitingDialog(Android.App.Activity activity, string text, Action cancel) : base(activity)
        {
            this.cancel = cancel;
            this.text = text;
            this.SetCanceledOnTouchOutside(false);
            this.SetCancelable(false);
        }
        /// <summary>
        /// Guards against running the cleanup in Dispose more than once.
        /// </summary>
        bool disposed = false;
        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            this.RequestWindowFeature((int)Android.Views.WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.loading_dialog);

            var app = Xamarin.Forms.Application.Current;
            var dark = ThemeHelper.IsDarkModeNow();

            // With null or empty text, the layout's own label is left as it is.
            if (!string.IsNullOrEmpty(text))
            {
                var tv = FindViewById<Android.Widget.TextView>(Resource.Id.textView1);
                if (dark)
                {
                    var col = (Color)app.Resources["MainTextColorDark"];
                    tv.SetTextColor(col.ToAndroid());
                }
                tv.Text = text;
                // The text is cleared once shown, so it is applied only on this first creation.
                text = null;
            }

            // The panel becomes tappable only when a cancel action was supplied; in dark mode it
            // also gets a dark gray background.
            if (cancel != null)
            {
                layout = FindViewById<Android.Widget.LinearLayout>(Resource.Id.loadingPanel);
				if (dark)
				{
					layout.SetBackgroundColor(Android.Graphics.Color.Rgb(51, 51, 51));
				}
                layout.Click += Layout_Click; ;
            }
        }
        private void Layout_Click(object sender, EventArgs e)
        {
            cancel?.Invoke();
        }
        /// <summary>
        /// Clearing cancel and unhooking Click drop the references to the caller's action and the
        /// panel. Dismiss then closes the dialog, which is how a ShowLoading caller hides it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposed)
            {
                return;
            }
            if (disposing)
            {
                cancel = null;
                if (layout != null)
                {
                    layout.Click -= Layout_Click;
                    layout = null;
                }
                this.Dismiss();
            }
            disposed = true;
            base.Dispose(disposing);
        }
    }
}
