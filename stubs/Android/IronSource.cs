// Stand-in for the IronSource ad SDK binding (Com.Ironsource.Mediationsdk), an ad service that can't be had here:
// banners and interstitials load like the SDK's, and every load answers "no fill", so no ad is ever ready.
using System;
using Android.App;
using Com.Ironsource.Mediationsdk.Adunit.Adapter.Utility;
using Com.Ironsource.Mediationsdk.Logger;
using Com.Ironsource.Mediationsdk.Sdk;

namespace Com.Ironsource.Mediationsdk
{
    public class ISBannerSize
    {
        public static readonly ISBannerSize Banner = new ISBannerSize();
    }

    public class IronSourceBannerLayout : Android.Widget.FrameLayout
    {
        public IronSourceBannerLayout(Activity activity) : base(activity) { }
        /// <summary>
        /// The listener set here is discarded, unlike the SDK, which calls it; only
        /// LevelPlayBannerListener hears the failed load.
        /// </summary>
        public IBannerListener BannerListener { set { } }
        public ILevelPlayBannerListener LevelPlayBannerListener { get; set; }
    }

    public class IronSource
    {
        public sealed class AD_UNIT
        {
            public static readonly AD_UNIT Banner = new AD_UNIT();
            public static readonly AD_UNIT Interstitial = new AD_UNIT();
        }

        static ILevelPlayInterstitialListener interstitialListener;

        static IronSourceError NoFill => new IronSourceError(509, "No ads to show");

        /// <summary>
        /// Does nothing, unlike the SDK, which starts initialising the given ad units for the app
        /// key.
        /// </summary>
        public static void Init(Activity activity, string appKey, params AD_UNIT[] adUnits) { }

        public static IronSourceBannerLayout CreateBanner(Activity activity, ISBannerSize size) => new IronSourceBannerLayout(activity);
        public static void LoadBanner(IronSourceBannerLayout banner) => banner.LevelPlayBannerListener?.OnAdLoadFailed(NoFill);
        public static void DestroyBanner(IronSourceBannerLayout banner) { }

        public static void SetLevelPlayInterstitialListener(ILevelPlayInterstitialListener listener) => interstitialListener = listener;
        public static void LoadInterstitial() => interstitialListener?.OnAdLoadFailed(NoFill);
        public static bool IsInterstitialReady() => false;
        public static void ShowInterstitial() => interstitialListener?.OnAdShowFailed(NoFill, null);
    }
}

namespace Com.Ironsource.Mediationsdk.Adunit.Adapter.Utility
{
    public class AdInfo : Java.Lang.Object { }
}

namespace Com.Ironsource.Mediationsdk.Logger
{
    public class IronSourceError : Java.Lang.Object
    {
        /// <summary>
        /// The code and message are dropped, so nothing can read them back, unlike the SDK's error.
        /// </summary>
        public IronSourceError(int errorCode, string errorMessage) { }
    }
}

namespace Com.Ironsource.Mediationsdk.Sdk
{
    public interface IBannerListener { }

    public interface ILevelPlayBannerListener
    {
        void OnAdClicked(AdInfo adInfo);
        void OnAdLeftApplication(AdInfo adInfo);
        void OnAdLoaded(AdInfo adInfo);
        void OnAdLoadFailed(IronSourceError error);
        void OnAdScreenDismissed(AdInfo adInfo);
        void OnAdScreenPresented(AdInfo adInfo);
    }

    public interface ILevelPlayInterstitialListener
    {
        void OnAdReady(AdInfo adInfo);
        void OnAdLoadFailed(IronSourceError error);
        void OnAdOpened(AdInfo adInfo);
        void OnAdShowSucceeded(AdInfo adInfo);
        void OnAdShowFailed(IronSourceError error, AdInfo adInfo);
        void OnAdClicked(AdInfo adInfo);
        void OnAdClosed(AdInfo adInfo);
    }
}
