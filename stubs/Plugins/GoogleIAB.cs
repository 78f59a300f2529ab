// Stand-in for the Google Play billing plug-in, a billing service that is not rebuilt: a purchase
// request is recorded and answered unpaid. Only a test's own call completes a purchase.
using System;
using UnityEngine;

public static class GoogleIAB
{
    public static void purchaseProduct(string sku) { Engine.Record("billing", "purchaseProduct " + sku + ": unpaid"); }
}

public class GooglePurchase
{
    public string productId;
}

public static class GoogleIABManager
{
    public static event Action<GooglePurchase> purchaseSucceededEvent;

    /// <summary>For tests only: reports a completed purchase of that product.</summary>
    public static void CompletePurchaseForTest(string productId)
    {
        Engine.Record("billing", "purchased " + productId);
        if (purchaseSucceededEvent != null) purchaseSucceededEvent(new GooglePurchase { productId = productId });
    }

    internal static void Reset() { purchaseSucceededEvent = null; }
}
