/*
 * Shows an advertising strip. It is a FrameLayout that first holds a local fallback image and,
 * once the IronSource SDK reports that a banner has loaded, hides that image and shows the live
 * banner instead. Each constructor runs Initialize, which paints the theme background, adds the
 * fallback image and then requests a banner. DefaultAdListener forwards only the load-success
 * callback back to the bar. Tapping the fallback image opens a store listing.
 */
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Ironsource.Mediationsdk;
using Com.Ironsource.Mediationsdk.Adunit.Adapter.Utility;
using Com.Ironsource.Mediationsdk.Logger;
using Com.Ironsource.Mediationsdk.Sdk;
using Java.Lang;
using Plugin.CurrentActivity;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace AirComixForms.Droid
{
    public class BottomBar : Android.Widget.FrameLayout
    {
        /// <summary>
        /// Fallback image shown until a real banner loads. It is created once, at child index 0,
        /// and is 50 dp tall.
        /// </summary>
        ImageView defaultBanner;
        /// <summary>
        /// Current IronSource banner. It is added to the layout only by OnAdLoaded, not when it is
        /// created.
        /// </summary>
        IronSourceBannerLayout bannerView;

        public BottomBar(Context context) : base(context)
        {
            Initialize();
        }

        public BottomBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public BottomBar(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }
        /// <summary>
        /// Returns early once the image exists, so a second call adds no second view.
        /// </summary>
        void NewDefaultBanner()
        {
            if(defaultBanner != null)
            {
                return;
            }

            defaultBanner = new ImageView(Context);
            defaultBanner.Clickable = true;
            defaultBanner.Click += DefaultBanner_Click;
            defaultBanner.SetScaleType(ImageView.ScaleType.CenterInside);
            defaultBanner.SetImageResource(Resource.Mipmap.bobabanner432);
            // Height is 50 dp converted to pixels for this context, e.g. 50 × 2.625 = 131.25,
            // truncated to 131 px.
            var layoutParams = new Android.Widget.FrameLayout.LayoutParams(Android.Views.ViewGroup.LayoutParams.MatchParent, (int)Context.ToPixels(50));
            AddView(defaultBanner, 0, layoutParams);
        }
        /// <summary>
        /// Any earlier banner is detached from its listener and its parent view and destroyed
        /// before a new one is created.
        /// </summary>
        void NewBanner()
        {
            if (bannerView != null)
            {
                bannerView.BannerListener = null;
                bannerView.RemoveFromParent();
                IronSource.DestroyBanner(bannerView);
                bannerView = null;
            }
            // The banner is created against the current foreground activity, not this view's
            // Context.
            var activity = CrossCurrentActivity.Current.Activity;
            bannerView = IronSource.CreateBanner(activity, ISBannerSize.Banner);

            bannerView.LevelPlayBannerListener = new DefaultAdListener(this);
            // Loading is asynchronous; the banner joins the layout only when the listener calls
            // OnAdLoaded.
            IronSource.LoadBanner(bannerView);
        }

        private void Initialize()
        {
            // RealDevice.DarkModeChanged repaints this same CellBackground colour when the theme
            // changes.
            var color = ThemeHelper.Color("CellBackground");
            SetBackgroundColor(color.ToAndroid());

            // The fallback is added before the request, so the strip shows something while the
            // banner loads.
            NewDefaultBanner();

            NewBanner();
        }

        /// <summary>
        /// Called on each successful load. The Parent check lets a reload reuse a banner already in
        /// the layout instead of adding it twice. The fallback stays in the layout but Gone, so it
        /// takes no space.
        /// </summary>
        private void OnAdLoaded()
        {
            if (defaultBanner.Visibility == ViewStates.Visible)
            {
                defaultBanner.Visibility = ViewStates.Gone;
            }
            if (bannerView.Parent == null)
            {
                var layoutParams = new Android.Widget.FrameLayout.LayoutParams(Android.Views.ViewGroup.LayoutParams.MatchParent, Android.Views.ViewGroup.LayoutParams.WrapContent);
                layoutParams.Gravity = GravityFlags.Center;
                AddView(bannerView, 0, layoutParams);
            }
        }
        /// <summary>
        /// It derives from Java.Lang.Object so it can implement the Java listener interface. It
        /// keeps a reference to the owning bar to call back into it.
        /// </summary>
        class DefaultAdListener : Java.Lang.Object, ILevelPlayBannerListener
        {
            BottomBar parent;
            public DefaultAdListener(BottomBar owner)
            {
                parent = owner;
            }
            public void OnAdClicked(AdInfo adinfo)
            {
            }

            public void OnAdLeftApplication(AdInfo p0)
            {
            }

            public void OnAdLoaded(AdInfo p0)
            {
                parent.OnAdLoaded();
            }

            /// <summary>
            /// A failed load changes nothing, so the fallback image stays visible.
            /// </summary>
            public void OnAdLoadFailed(IronSourceError p0)
            {
            }

            public void OnAdScreenDismissed(AdInfo p0)
            {
            }

            public void OnAdScreenPresented(AdInfo p0)
            {
            }
        }
        /// <summary>
        /// Opens a store details page through a market: URI. When no app handles that scheme, the
        /// ActivityNotFoundException is swallowed and the tap does nothing.
        /// </summary>
        private void DefaultBanner_Click(object sender, System.EventArgs e)
        {
            var uriString = "market://details?id=com.welrelio.dokidokipostbox";
            var myIntent2 = new Intent(Intent.ActionView, Android.Net.Uri.Parse(uriString));
            try
            {
                Context.StartActivity(myIntent2);
            }
            catch (ActivityNotFoundException)
            {
            }
        }
    }
}
