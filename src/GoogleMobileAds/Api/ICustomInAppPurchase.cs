namespace GoogleMobileAds.Api
{
    /// The custom in-app purchase interface.
    public interface ICustomInAppPurchase  {

        /// <summary>
        /// Gets the product ID of the in-app purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the purchase result.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
