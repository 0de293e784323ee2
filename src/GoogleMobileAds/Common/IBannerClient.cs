/*
 * Platform contract for banner ads. A view is created at an anchor or coordinates, loaded with a
 * request, then shown, hidden and destroyed. Five events report loading, failure and user
 * interaction.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public interface IBannerClient
    {
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Initialize the banner view with adUnitId, AdSize and adPosition
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Places the view at x and y instead of an anchor.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);

        // Load the banner ad with the ad request
        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
