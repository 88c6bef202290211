using UnityEngine;
using GoogleMobileAds.Api;

// The "Ad Controller": requests an interstitial when it starts and shows it when asked.
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    private InterstitialAd interstitial;

    // Set by GoogleMobileAdsDemoHandler when a purchase from an ad is finished.
    public static string OutputMessage { get; set; }

    void Start()
    {
        RequestInterstitial();
    }

    private void RequestInterstitial()
    {
        // A test ad unit id.
        interstitial = new InterstitialAd("test-interstitial");
        interstitial.SetInAppPurchaseHandler(new GoogleMobileAdsDemoHandler());
        interstitial.LoadAd(new AdRequest());
    }

    public void ShowInterstitial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            Debug.Log("Interstitial is not ready yet");
        }
    }
}
