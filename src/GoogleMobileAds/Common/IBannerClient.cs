using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    // Banner client interface.
    internal interface IBannerClient
    {
        // This event is invoked when an ad request loaded a banner ad.
        event System.EventHandler<EventArgs> OnAdLoaded;
        // This event is invoked when an ad request could not load a banner ad.
        event System.EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        // This event is invoked when the banner ad is opened.
        event System.EventHandler<EventArgs> OnAdOpening;
        // This event is invoked when the banner ad is closed.
        event System.EventHandler<EventArgs> OnAdClosed;
        // This event is invoked when the banner ad click causes the user to leave the application.
        event System.EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates the banner view.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Load, show, hide and destroy all act on the banner view made by CreateBannerView.
        /// </summary>
        void LoadAd(AdRequest request);
        void ShowBannerView();
        void HideBannerView();
        void DestroyBannerView();
    }
}
