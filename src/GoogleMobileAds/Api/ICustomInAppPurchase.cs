namespace GoogleMobileAds.Api
{
    /// The custom in-app purchase interface.
    public interface ICustomInAppPurchase  {

        /// Gets the product ID of the in-app purchase.
        /// </summary>
        string ProductId { get; }

        /// Records the purchase result.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
