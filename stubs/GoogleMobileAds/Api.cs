// Stand-in for the Google Mobile Ads SDK: an interstitial that loads at once, with no network,
// and prints one line for each event.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class CustomNativeEventArgs : EventArgs { }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        void Event(string what)
        {
            Console.WriteLine("Google interstitial " + adUnitId + " " + what);
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            Event("loaded");
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded() { return loaded; }

        /// <summary>Opens a loaded ad, then closes it at once, as if the user closed it.</summary>
        public void Show()
        {
            if (!loaded)
                return;
            loaded = false;
            Event("opened");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            Event("closed");
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        public void Destroy()
        {
            loaded = false;
            Event("destroyed");
        }
    }
}
