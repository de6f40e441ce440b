/*
 * Stand-in for the banner and interstitial ad service (GoogleMobileAds.Api): BannerView,
 * InterstitialAd, AdRequest with its Builder, AdSize and AdPosition. A banner shows once loaded;
 * an interstitial is loaded once LoadAd ran, and Show shows it and raises AdClosed on the next
 * frame, as a person closing it would. Destroy removes either.
 */
using System;
using StandIn;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class BannerView
    {
        readonly string unitId;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { unitId = adUnitId; }

        public void LoadAd(AdRequest request) { Player.Print("[ad] banner " + unitId + " requested and shown"); }

        public void Destroy() { Player.Print("[ad] banner " + unitId + " removed"); }
    }

    public class InterstitialAd
    {
        readonly string unitId;
        bool loaded;

        public event EventHandler<EventArgs> AdClosed;

        public InterstitialAd(string adUnitId) { unitId = adUnitId; }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            Player.Print("[ad] interstitial " + unitId + " requested and loaded");
        }

        public bool IsLoaded() { return loaded; }

        public void Show()
        {
            loaded = false;
            Player.Print("[ad] interstitial " + unitId + " shown");
            Player.OnNextFrame(() => { if (AdClosed != null) AdClosed(this, EventArgs.Empty); });
        }

        public void Destroy()
        {
            loaded = false;
            Player.Print("[ad] interstitial " + unitId + " removed");
        }
    }
}
