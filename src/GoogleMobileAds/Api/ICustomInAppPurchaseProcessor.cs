namespace GoogleMobileAds.Api
{
    /// An interface for processing in-app purchases.
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Called when the in-app purchase is initiated.
        /// </summary>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
