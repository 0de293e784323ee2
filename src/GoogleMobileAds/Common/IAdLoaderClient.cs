/*
 * Platform contract for loading native ads. LoadAd starts a request, and one of the two events
 * reports its outcome.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public interface IAdLoaderClient
    {
        // Raised when an ad request failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when a custom native template ad is loaded.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Starts loading a Google ad.
        void LoadAd(AdRequest request);
    }
}
