// Stand-in for the Google Mobile Ads plug-in: no ad network. A load completes on the next frame
// through the engine stand-in's timers, a shown ad is logged, and a destroyed ad drops its handlers.
using System;
using UnityEngine;

namespace GoogleMobileAds { }

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId) => Debug.Log("Ads initialised for " + appId);
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class InterstitialAd
    {
        readonly string adUnitId;

        public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

        public event EventHandler OnAdLoaded;

        public void LoadAd(AdRequest request) => Engine.After(0.02f, () => OnAdLoaded?.Invoke(this, EventArgs.Empty));

        public void Show() => Debug.Log("Ad " + adUnitId + " shown");

        public void Destroy() => OnAdLoaded = null;
    }
}
