/*
 * Platform contract for starting the ads SDK with an app id.
 */
namespace GoogleMobileAds.Common
{
    public interface IMobileAdsClient
    {
        // Initialize the Google Mobile Ads SDK async with the appId 
        void Initialize(string appId);
    }
}
