namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    // This interface is used by the AdListenerClient to notify the C# AdListener.
    internal interface IAdListener
    {
        // Invoked when an ad is received.
        void FireAdLoaded();

        // Invoked when an ad request failed.
        void FireAdFailedToLoad(string message);

        // Invoked when the ad opens an overlay that covers the screen.
        void FireAdOpened();

        // Invoked when the user is about to return to the application after clicking on an ad.
        void FireAdClosing();

        // Invoked when the ad returned to the application from the overlay.
        void FireAdClosed();

        // Invoked when the user has left the app.
        void FireAdLeftApplication();
    }

    // This interface is used by the BannerClient to make requests to the Google mobile
    // ads SDK.
    internal interface IGoogleMobileAdsBannerClient
    {
        // Create a banner ad.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Request an ad.
        void LoadAd(AdRequest request);

        // Show the ad.
        void ShowBannerView();

        // Hide the ad.
        void HideBannerView();

        // Destroy the ad.
        void DestroyBannerView();
    }

    // This interface is used by the InterstitialClient to make requests to the Google mobile
    // ads SDK.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        // Create an interstitial ad.
        void CreateInterstitialAd(string adUnitId);

        // Request an ad.
        void LoadAd(AdRequest request);

        // Return whether the ad is loaded.
        bool IsLoaded();

        // Show an interstitial ad.
        void ShowInterstitial();

        // Destroy the ad.
        void DestroyInterstitial();

        // Set a purchase related parameters.
        void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
    }

    // This is used by the IGoogleMobileAdsInterstitialClient to notify C# when a user has an in
    // app purchase event.
    internal interface IInAppPurchaseListener
    {
        /// <summary>
        /// Same shape as the two methods of IInAppPurchaseHandler, without the public key property;
        /// being internal, only this assembly can use it.
        /// </summary>
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Answers for one sku at a time, with the same signature as
        /// IInAppPurchaseHandler.IsValidPurchase.
        /// </summary>
        bool FireIsValidPurchase(string sku);
    }
}
