using GoogleMobileAds.Api;

// Listener to handle in app purchase process.
public class GoogleMobileAdsDemoHandler : IInAppPurchaseHandler
{
    // This is the test sku ID.
    readonly string[] validSkus = { "android.test.purchased" };

    /// <summary>
    /// The purchase is finished before the user is credited.
    /// </summary>
    public void OnInAppPurchaseFinished(IInAppPurchaseResult result)
    {
        // Finish purchase here.
        result.FinishPurchase();

        // Credit user here.
        GoogleMobileAdsDemoScript.OutputMessage = "Purchase Succeeded! Credit user here.";
    }

    /// <summary>
    /// Exact, case-sensitive match against validSkus; a null sku never matches.
    /// </summary>
    public bool IsValidPurchase(string sku)
    {
        foreach (string s in validSkus)
        {
            if (sku == s)
            {
                return true;
            }
        }

        return false;
    }

    public string AndroidPublicKey
    {
        get
        {
            // paste your public encoded RSA key here
            return null;
        }
    }
}
