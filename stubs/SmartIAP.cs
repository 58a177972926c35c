// Stand-in for the in-app store: every purchase is unpaid; only a test's own call may set it paid.
using UnityEngine;
using UnityEngine.Events;

public class SmartIAP
{
    static readonly SmartIAP instance = new SmartIAP();
    internal static bool paid;
    public UnityEvent<string> onPurchaseSucceeded = new UnityEvent<string>();

    public static SmartIAP Instance() => instance;

    public void Purchase(string sku)
    {
        if (paid) onPurchaseSucceeded.Invoke(sku);
        else Debug.Log(sku + " was not paid");
    }
}
