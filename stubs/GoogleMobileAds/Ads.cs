// Stand-in for the mobile ad SDK: there is no ad network here. An interstitial loads a blank ad at
// once and logs when it is shown. Its store answers unpaid: nothing is bought unless a test's own
// call to AdStore.MarkBought marks a sku bought.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest { }

    public class AdSize { }

    public static class AdStore
    {
        internal static string bought;

        /// <summary>The sku whose purchase was last finished.</summary>
        public static string Finished { get; internal set; }

        public static void MarkBought(string sku)
        {
            bought = sku;
            Finished = null;
        }
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        IInAppPurchaseHandler handler;
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded() => loaded;

        public void SetInAppPurchaseHandler(IInAppPurchaseHandler handler)
        {
            this.handler = handler;
        }

        /// <summary>Shows the ad; a sku marked bought is offered to the handler, which may refuse it.</summary>
        public void Show()
        {
            Debug.Log("Interstitial shown (" + adUnitId + ")");
            loaded = false;
            string sku = AdStore.bought;
            AdStore.bought = null;
            if (handler == null || sku == null)
            {
                return;
            }
            if (handler.IsValidPurchase(sku))
            {
                handler.OnInAppPurchaseFinished(new Purchase(sku));
            }
            else
            {
                Debug.Log("Purchase of " + sku + " refused");
            }
        }

        class Purchase : IInAppPurchaseResult
        {
            public Purchase(string sku)
            {
                ProductId = sku;
            }

            public string ProductId { get; }

            public void FinishPurchase()
            {
                AdStore.Finished = ProductId;
            }
        }
    }
}
