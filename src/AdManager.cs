/*
 * Keeps one object alive across scene loads that initializes the mobile ads SDK and shows a bottom
 * banner unless the static RemoveAds flag is set. Each frame it triggers the gold interstitial
 * once the shared adCounter reaches 20.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class AdManager : MonoBehaviour
{
    private BannerView bannerView;
    /// <summary>
    /// Static, so any script can switch ads off. It is read once in Start for the banner and every
    /// frame for the interstitial.
    /// </summary>
    public static bool RemoveAds;
    public static int adCounter = 0;
  
   

    private void Start()
    {
        DontDestroyOnLoad(gameObject);
        string appId = "ca-app-pub-0000000000000000~0000000000";
        MobileAds.Initialize(appId);

        if (RemoveAds == false)
        {
            RequestBanner();
        }
            
        
    }

    private void Update()
    {

        if (RemoveAds == false)
        {
            if(adCounter >= 20)
            {
                VideoAdController.ShowInterstitialGold();
            }
        }
    }
    

    private void RequestBanner()
    {
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";

        // Create a banner at the bottom of the screen.
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
        bannerView.LoadAd(new AdRequest.Builder().Build());
    }
}
