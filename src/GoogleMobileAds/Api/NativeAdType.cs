/*
 * Native ad kinds; CustomTemplate is the only member, at value 0.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate = 0
    }
}
