using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Api
{
    /// An interface for processing in-app purchases using Google default billing.
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Called when the in-app purchase view completes the price consent.
        /// </summary>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Called to check whether an in-app purchase is valid.
        /// </summary>
        bool IsValidPurchase(String sku);

        /// <summary>
        /// Gets the public key of the app given the developer.
        /// </summary>
        string AndroidPublicKey { get; }
    }
}
