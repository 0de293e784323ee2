/*
 * Shows a full-screen ad between runs. Start creates the interstitial for idFullBaner and loads it;
 * Uimanager.OnDie calls ShowFullBaner, which shows it when one is loaded, and the next one is
 * loaded when it closes. The client is the ads SDK's platform client for interstitials.
 */
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

public class AdmodADS : MonoBehaviour
{
    public static AdmodADS instance;
    public string idFullBaner;
    private IInterstitialClient fullBaner;
    private void Awake()
    {
        instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        fullBaner = new InterstitialClient();
        fullBaner.CreateInterstitialAd(idFullBaner);
        fullBaner.OnAdClosed += OnFullBanerClosed;
        fullBaner.LoadAd(new AdRequest());
    }
    void OnFullBanerClosed(object sender, EventArgs args)
    {
        fullBaner.LoadAd(new AdRequest());
    }
    public void ShowFullBaner()
    {
        if (fullBaner.IsLoaded())
        {
            fullBaner.ShowInterstitial();
        }
    }
}
