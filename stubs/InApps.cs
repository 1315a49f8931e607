// Stand-in for the in-app purchase and Google billing SDKs. There is no store here: every purchase
// answers unpaid, so nothing is ever unlocked by buying.
using UnityEngine;

public class IntegerInApps
{
    public static IntegerInApps Instance = new IntegerInApps();

    public string[] allSkus = { "noads", "unlockplanes", "unlockplanesnlevels" };
}

public static class GoogleIAB
{
    public static void purchaseProduct(string sku)
    {
        MonoBehaviour.print("[billing] purchase of " + sku + " was not completed: unpaid, nothing unlocked");
    }
}
