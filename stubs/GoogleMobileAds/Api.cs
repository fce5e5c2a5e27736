// Stand-in for Google Mobile Ads: the banner and interstitial ads print what would appear on screen.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdPosition position;
        /// <summary>
        /// Show only logs a line: nothing is loaded and adSize is ignored, unlike the real SDK.
        /// </summary>
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { this.adUnitId = adUnitId; this.position = position; }
        public void Show() => Debug.Log("[Ads] banner " + adUnitId + " shown at the " + position);
        public void Hide() => Debug.Log("[Ads] banner " + adUnitId + " hidden");
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
        public void Show() => Debug.Log("[Ads] interstitial " + adUnitId + " shown");
    }
}
