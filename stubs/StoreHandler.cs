// Stand-in for the app-store billing plugin's component that InAppStore requires. No store is
// reached and nothing is paid: a purchase fails and the user owns nothing. Only a test's own call
// (MarkPaid, visible to the tests alone) can mark a product paid.
using System.Collections.Generic;
using UnityEngine;

public class StoreHandler : MonoBehaviour
{
    static readonly HashSet<string> paid = new HashSet<string>();

    internal static void MarkPaid(string productId)
    {
        paid.Add(productId);
    }

    public void BuyAndConsume(string productId)
    {
        Buy(productId);
        paid.Remove(productId);
    }

    public void BuyProduct(string productId)
    {
        Buy(productId);
    }

    public void CheckInventory(string productId)
    {
        if (paid.Contains(productId))
        {
            GetComponent<InAppStore>().userHasThisProduct(new Purchase { productId = productId });
        }
    }

    void Buy(string productId)
    {
        if (paid.Contains(productId))
        {
            GetComponent<InAppStore>().purchasedSuccessful(new Purchase { productId = productId });
        }
        else
        {
            GetComponent<InAppStore>().purchasedFailed(1, "payment not made");
        }
    }
}
