// Stand-ins for the ad service (ConsoliAds and its helper) and the billing service (PELDERIXInAppPurchases); not
// the services. Each prints what it was asked. Billing answers unpaid; only a test's own call sets answerPaid.
using UnityEngine;

public class ConsoliAds : MonoBehaviour
{
    // Set by the scene that holds it.
    public string rateUsURL;
    public string moreFunURL;

    public static ConsoliAds Instance { get { return FindObjectOfType<ConsoliAds>(); } }

    public void LogScreen(string screen) { Host.Print("ConsoliAds.LogScreen " + screen); }
    public string RateUsURL() { return rateUsURL; }
    public string MoreFunURL() { return moreFunURL; }
}

public static class ConsoliPELDERIXUtills
{
    public static void showAd(int sceneIndex) { Host.Print("ConsoliPELDERIXUtills.showAd " + sceneIndex); }
    public static void showBanner() { Host.Print("ConsoliPELDERIXUtills.showBanner"); }
    public static void hideBanner() { Host.Print("ConsoliPELDERIXUtills.hideBanner"); }
    public static void showExitAd() { Host.Print("ConsoliPELDERIXUtills.showExitAd"); }
    public static void logScreen(string screen) { Host.Print("ConsoliPELDERIXUtills.logScreen " + screen); }
    public static void removeAds() { Host.Print("ConsoliPELDERIXUtills.removeAds"); }
}

public interface IGSSInAppPurchases
{
    void PurchaseSuccessful(string Id);
    void PurchaseCanceled(string Id);
}

public class PELDERIXInAppPurchases : MonoBehaviour
{
    [System.Serializable]
    public class SKU
    {
        public string ID;
    }

    public SKU[] SKUS;

    // Set only by a test's own call; reset with the engine.
    public static bool answerPaid;

    public static void PurchaseItem(string id, IGSSInAppPurchases listener)
    {
        Host.Print("PELDERIXInAppPurchases.PurchaseItem " + id);
        if (answerPaid)
        {
            listener.PurchaseSuccessful(id);
        }
        else
        {
            listener.PurchaseCanceled(id);
        }
    }
}
