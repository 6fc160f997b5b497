// Stand-in for the OpenIAB billing plug-in: it answers "not paid" unless a test marks it paid.
using System;

namespace OnePF
{
    public static class OpenIAB
    {
        public static bool paid;
        public static Action<string, string> purchaseSucceededEvent;
        public static Action<string> purchaseFailedEvent;

        public static void purchaseProduct(string sku)
        {
            if (paid)
                purchaseSucceededEvent(sku, "receipt for " + sku);
            else
                purchaseFailedEvent("not paid");
        }
    }
}
