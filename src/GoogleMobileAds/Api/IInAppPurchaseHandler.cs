namespace GoogleMobileAds.Api
{
        // Listener to handle in app purchase process.
        public interface IInAppPurchaseHandler
        {
            void OnInAppPurchaseFinished(IInAppPurchaseResult result);

            bool IsValidPurchase(string sku);

            /// <summary>
            /// Get-only, so callers cannot set the key through this interface.
            /// </summary>
            string AndroidPublicKey
            {
                get;
            }
        }
}
