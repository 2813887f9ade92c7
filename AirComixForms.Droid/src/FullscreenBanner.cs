using System.Threading.Tasks;
using Com.Ironsource.Mediationsdk;
using Com.Ironsource.Mediationsdk.Adunit.Adapter.Utility;
using Com.Ironsource.Mediationsdk.Logger;
using Com.Ironsource.Mediationsdk.Sdk;
using Plugin.CurrentActivity;
using Xamarin.Forms;

[assembly: Dependency(typeof(AirComixForms.Droid.FullscreenBanner))]

namespace AirComixForms.Droid
{
    /// <summary>
    /// Full-screen ad from IronSource's interstitial. Start initialises the SDK (for the banner strip too) and loads
    /// the first ad; a load that failed is tried again by the next TryReload.
    /// </summary>
    public class FullscreenBanner : Java.Lang.Object, IFullscreenBanner, ILevelPlayInterstitialListener
    {
        const string AppKey = "IRONSOURCE_APP_KEY";
        bool loading;
        TaskCompletionSource<bool> showing;

        public void Start()
        {
            IronSource.Init(CrossCurrentActivity.Current.Activity, AppKey, IronSource.AD_UNIT.Interstitial, IronSource.AD_UNIT.Banner);
            IronSource.SetLevelPlayInterstitialListener(this);
            TryReload(true);
        }

        public bool Ready()
        {
            return IronSource.IsInterstitialReady();
        }

        public void TryReload(bool force = false)
        {
            // One load at a time; a ready ad is kept unless force asks for a new one.
            if (force || (!loading && !Ready()))
            {
                loading = true;
                IronSource.LoadInterstitial();
            }
        }

        /// <summary>Completes with true once the ad was shown and closed, false if it could not be shown.</summary>
        public Task<bool> ShowTime()
        {
            showing = new TaskCompletionSource<bool>();
            IronSource.ShowInterstitial();
            return showing.Task;
        }

        public void OnAdReady(AdInfo adInfo)
        {
            loading = false;
        }

        public void OnAdLoadFailed(IronSourceError error)
        {
            loading = false;
        }

        public void OnAdOpened(AdInfo adInfo)
        {
        }

        public void OnAdShowSucceeded(AdInfo adInfo)
        {
        }

        public void OnAdShowFailed(IronSourceError error, AdInfo adInfo)
        {
            showing?.TrySetResult(false);
        }

        public void OnAdClicked(AdInfo adInfo)
        {
        }

        public void OnAdClosed(AdInfo adInfo)
        {
            showing?.TrySetResult(true);
            TryReload();
        }
    }
}
