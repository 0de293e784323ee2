/*
 * Stand-in for the ads SDK's request and event types (GoogleMobileAds.Api), in their plainest
 * form: the contracts in src/GoogleMobileAds name them, and nothing here reaches an ad service.
 */
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdSize
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
