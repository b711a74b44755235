using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Sits with AdManager on the object that persists. The interstitial is loaded at Start;
/// ShowInterstitialGold shows it and starts the ad counter again.
/// </summary>
public class VideoAdController : MonoBehaviour
{
    private static InterstitialAd interstitial;

    private void Start()
    {
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";
        interstitial = new InterstitialAd(adUnitId);
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    public static void ShowInterstitialGold()
    {
        interstitial.Show();
        AdManager.adCounter = 0;
        SaveLoadController.Save();
    }
}
