/*
 * Turns purchase results into static events; on Android, StoreKitBinding is opened in Awake and
 * closed on quit.
 */
using System;

public class SamsungIAP : UnityBehaviour
{
    public static event Action PurchaseFailedEvent;
    public static event Action<string> PurchaseSucceededEvent;

    public static void OnPurchaseFailedEvent()
    {
        // The local copy keeps a concurrent unsubscribe from nulling the event between check and
        // call.
        var handler = PurchaseFailedEvent;
        if (handler != null) handler();
    }

    public static void OnPurchaseSucceededEvent(string id)
    {
        var handler = PurchaseSucceededEvent;
        if (handler != null) handler(id);
    }

    protected override void Awake()
    {
        if (Version.IsAndroid == true)
        {
            DontDestroyOnLoad(this);
            StoreKitBinding.Initialize();
        }
    }

    protected override void OnApplicationQuit()
    {
        if (Version.IsAndroid == true)
        {
            StoreKitBinding.Close();
        }
    }

    protected void resultFailed(string error)
    {
        // The failure event carries no text, so this log is the only record of the error.
        Logger.lol(error);
        OnPurchaseFailedEvent();
    }
    protected void resultSuccess(string id)
    {
        OnPurchaseSucceededEvent(id);
    }
}
