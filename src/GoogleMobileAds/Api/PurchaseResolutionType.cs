/*
 * Purchase outcomes where Failure is 0, so an unset value reads as Failure.
 */
namespace GoogleMobileAds.Api
{
    public enum PurchaseResolutionType
    {
        Failure = 0,
        Success = 1,
        Cancelled = 2,
        InvalidProduct = 3
    }
}
