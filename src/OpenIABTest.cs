/*
 * Sends purchases to the OpenIAB plug-in and, on Awake, routes its success and failure events to
 * InAppController.
 */
using UnityEngine;

using OnePF;

public class OpenIABTest : MonoBehaviour
{
    internal static OpenIABTest instance;

    void Awake()
    {
        instance = this;
        // The events are assigned rather than added to, so each new instance replaces the earlier
        // handlers; InAppController.instance is read only when an event fires, so it may be
        // created after this script.
        OpenIAB.purchaseSucceededEvent = (sku, receipt) => InAppController.instance.OnPurchaseSuccessful(sku, receipt, 1);
        OpenIAB.purchaseFailedEvent = error => InAppController.instance.OnPurchaseFailed(error);
    }

    internal void PurchaseProduct(string productIdentifier)
    {
        OpenIAB.purchaseProduct(productIdentifier);
    }
}
