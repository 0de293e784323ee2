/*
 * Stand-in for the ads SDK's platform client for full-screen ads: it stands in for an ad service
 * and answers at once, with no network. Loading makes it loaded; showing prints that the ad shows,
 * raises OnAdOpening and OnAdClosed, and leaves it unloaded.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public class InterstitialClient : IInterstitialClient
    {
        string adUnitId;
        bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad { add { } remove { } }
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication { add { } remove { } }

        public void CreateInterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
            loaded = false;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded() => loaded;

        public void ShowInterstitial()
        {
            if (!loaded)
                return;
            loaded = false;
            Console.WriteLine("[ad] full-screen ad " + adUnitId + " shows");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        public void DestroyInterstitial()
        {
            loaded = false;
        }
    }
}
