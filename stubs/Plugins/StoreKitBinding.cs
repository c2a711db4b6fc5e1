// Stands in for StoreKitBinding, the native store plug-in (in-app purchases) with its device helpers
// (bundle version, free memory, Flurry start). The store answers unpaid: every purchase ends
// cancelled. Only a test's own call to CompletePurchaseForTest makes one succeed.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class StoreKitBinding
{
    /// <summary>
    /// The object the store sends its answers to by name, as the native side does: resultFailed
    /// with the reason, resultSuccess with the product id.
    /// </summary>
    public const string ReceiverName = "SamsungIAP";

    /// <summary>
    /// A Lite bundle: Version.CanRunGame lets an HD bundle run only on a device known to be
    /// HD-capable before CommonGameObject wakes, and that check stays as it is.
    /// </summary>
    private const string BundleVersion = "1.0";

    private const int BytesInMegabyte = 1024 * 1024;

    private static readonly List<PendingPurchase> PendingPurchases = new List<PendingPurchase>();

    private static GameObject answerer;

    public static void Initialize()
    {
    }

    public static void Close()
    {
    }

    /// <summary>
    /// Starts a purchase. The store answers on a later frame, never within this call.
    /// </summary>
    public static void PurchaseProduct(string productId)
    {
        EnsureAnswerer();
        PendingPurchases.Add(new PendingPurchase(productId, Time.frameCount));
    }

    /// <summary>
    /// For tests only: the waiting purchase of productId is paid and reported as a success instead
    /// of being cancelled. False when no purchase of that product is waiting.
    /// </summary>
    public static bool CompletePurchaseForTest(string productId)
    {
        var index = PendingPurchases.FindIndex(p => p.ProductId == productId);
        if (index < 0)
        {
            return false;
        }
        PendingPurchases.RemoveAt(index);
        SendToReceiver("resultSuccess", productId);
        return true;
    }

    public static string GetBundleVersion()
    {
        return BundleVersion;
    }

    /// <summary>
    /// Megabytes this process can still take.
    /// </summary>
    public static int GetFreeMemory()
    {
        var free = GC.GetGCMemoryInfo().TotalAvailableMemoryBytes - GC.GetTotalMemory(false);
        return (int)Math.Min(int.MaxValue, Math.Max(0L, free / BytesInMegabyte));
    }

    public static void StartFlurryAnalytics(string apiKey)
    {
    }

    private static void EnsureAnswerer()
    {
        if (answerer == null)
        {
            // Purchases asked of a world that has since been torn down get no answer.
            PendingPurchases.Clear();
            answerer = new GameObject("StoreKitBinding");
            answerer.AddComponent<Answerer>();
            UnityEngine.Object.DontDestroyOnLoad(answerer);
        }
    }

    private static void SendToReceiver(string methodName, string message)
    {
        var receiver = GameObject.Find(ReceiverName);
        if (receiver == null)
        {
            Debug.LogWarning("StoreKitBinding: no " + ReceiverName + " object to receive " + methodName + "(" + message + ")");
            return;
        }
        receiver.SendMessage(methodName, message);
    }

    private struct PendingPurchase
    {
        public readonly string ProductId;

        public readonly int Frame;

        public PendingPurchase(string productId, int frame)
        {
            ProductId = productId;
            Frame = frame;
        }
    }

    /// <summary>
    /// Delivers the store's answers at the start of the frame after each request.
    /// </summary>
    private sealed class Answerer : MonoBehaviour
    {
        private void Update()
        {
            for (var i = 0; i < PendingPurchases.Count; i++)
            {
                var purchase = PendingPurchases[i];
                if (purchase.Frame < Time.frameCount)
                {
                    PendingPurchases.RemoveAt(i--);
                    SendToReceiver("resultFailed", "Purchase of " + purchase.ProductId + " cancelled");
                }
            }
        }
    }
}
