/*
 * Declares a purchase result exposing its product ID and a finish call.
 */
namespace GoogleMobileAds.Api
{
    using Common;

    public interface IInAppPurchaseResult
    {
      void FinishPurchase();

      string ProductId
      {
        get;
      }
    }
}
