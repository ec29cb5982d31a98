using System;
using UnityEngine;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// A client for providing AdLoader functionality.
    internal interface IAdLoaderClient
    {
        /// <summary>
        /// Send a request to load an ad.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// This event is fired when an ad fails to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// This event is fired when the AdLoader receives a custom native ad.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
    }
}
