/*
 * A plain data holder for one purchase. InAppStore reads only productId, and only in its exception
 * messages.
 */
using UnityEngine;

public class Purchase
{
    public string orderId;
    public string purchaseToken;
    public string payload;
    public string packageName;
    public int purchaseState;
    public string purchaseTime;
    public string productId;
    public string json;
}
