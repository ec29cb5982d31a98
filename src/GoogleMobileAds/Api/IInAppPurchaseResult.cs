namespace GoogleMobileAds.Api
{
    /// An interface for in-app purchase result objects.
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product ID of the in-app purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Informs the Google Play store that the purchase was processed.
        /// </summary>
        void FinishPurchase();
    }
}
