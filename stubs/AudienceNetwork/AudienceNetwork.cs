// Stand-in for the Audience Network SDK: an interstitial and a banner view that load at once,
// with no network, and print one line for each event.
using System;
using UnityEngine;

namespace AudienceNetwork
{
    public class InterstitialAd
    {
        readonly string placementId;

        public FBInterstitialAdBridgeCallback InterstitialAdDidLoad;
        public FBInterstitialAdBridgeErrorCallback InterstitialAdDidFailWithError;
        public FBInterstitialAdBridgeCallback InterstitialAdWillLogImpression;
        public FBInterstitialAdBridgeCallback InterstitialAdDidClick;
        public FBInterstitialAdBridgeCallback InterstitialAdDidClose;

        public InterstitialAd(string placementId)
        {
            this.placementId = placementId;
        }

        public void Register(GameObject gameObject) { }

        void Event(string what)
        {
            Console.WriteLine("Audience Network interstitial " + placementId + " " + what);
        }

        public void LoadAd()
        {
            Event("loaded");
            InterstitialAdDidLoad?.Invoke();
        }

        /// <summary>Logs the impression, then closes the ad at once, as if the user closed it.</summary>
        public void Show()
        {
            Event("shown");
            InterstitialAdWillLogImpression?.Invoke();
            Event("closed");
            InterstitialAdDidClose?.Invoke();
        }

        public void Dispose() { Event("disposed"); }
    }

    public class AdView : IDisposable
    {
        readonly string placementId;
        readonly AdSize size;
        bool disposed;

        public AdView(string placementId, AdSize size)
        {
            this.placementId = placementId;
            this.size = size;
        }

        void Event(string what)
        {
            Console.WriteLine("Audience Network banner " + placementId + " " + what);
        }

        public void Register(GameObject gameObject) { }
        public void Show(AdPosition position) { Event("shown at " + position); }
        public void LoadAd() { Event("loaded, " + size); }

        public void Dispose()
        {
            Event("disposed");
            disposed = true;
        }

        /// <summary>True while the view exists, that is until it is disposed.</summary>
        public static implicit operator bool(AdView adView)
        {
            return adView != null && !adView.disposed;
        }
    }
}
