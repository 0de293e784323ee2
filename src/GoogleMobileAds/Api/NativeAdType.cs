/*
 * Native ad formats; only custom templates exist, coded as zero.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate = 0
    }
}
