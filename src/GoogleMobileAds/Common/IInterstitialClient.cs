/*
 * Platform contract for full-screen ads. An ad is created for an ad unit id, loaded with a
 * request, shown and destroyed. IsLoaded reports whether an ad is ready, and five events cover
 * loading, failure, opening, closing and leaving the app.
 */
using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    public interface IInterstitialClient
    {
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates an interstitial ad.
        void CreateInterstitialAd(string adUnitId);

        // Loads an interstitial ad.
        void LoadAd(AdRequest request);

        // Checks if an interstitial ad has been loaded.
        bool IsLoaded();

        // Displays the interstitial on the device.
        void ShowInterstitial();

        // Destroys the interstitial.
        void DestroyInterstitial();
    }
}
