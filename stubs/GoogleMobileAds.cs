// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api). No ad is fetched or shown: each
// call writes a Debug.Log line saying what the game asked for.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Bottom }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public static class MobileAds
    {
        public static void Initialize(string appId)
        {
            Debug.Log("Ads: initialized for " + appId);
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdPosition position;

        /// <summary>
        /// The size argument is dropped; the SDK lays the banner out at that size.
        /// </summary>
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            Debug.Log("Ads: banner " + adUnitId + " loaded at the " + position);
        }
    }

    public class InterstitialAd
    {
        readonly string adUnitId;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            Debug.Log("Ads: interstitial " + adUnitId + " loaded");
        }

        public void Show()
        {
            Debug.Log("Ads: interstitial " + adUnitId + " shown");
        }
    }
}
