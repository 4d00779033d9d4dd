using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    // Defines the interface for an AdLoader.
    public interface IAdLoaderClient
    {
        // An event raised when an ad is created and is ready to be shown.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // An event raised when an ad failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Loads a new ad.
        void LoadAd(AdRequest request);
    }
}
