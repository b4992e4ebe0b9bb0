/*
 * Turns store purchases into in-game rewards kept in PlayerPrefs. The UI calls purchaseProduct or
 * checkIfUserHasProduct with an index into products. That index is remembered in
 * selectedProductIndex, and the StoreHandler on the same GameObject is asked to buy or check the
 * product. The callbacks purchasedSuccessful and userHasThisProduct pick the reward by the
 * remembered index, not by purchase.productId. A second request made before the first result
 * arrives therefore replaces the index. Rewards add to existing balances, and each rewarding case
 * saves PlayerPrefs.
 */
using UnityEngine;

[RequireComponent(typeof(StoreHandler))]
public class InAppStore : MonoBehaviour
{
    /// <summary>
    /// Positions here match the case numbers in purchasedSuccessful, so reordering this array
    /// changes which reward each product grants.
    /// </summary>
    public Product[] products;

    int selectedProductIndex; // the product selected by user
    public GameObject Massge;

    public void purchasedSuccessful(Purchase purchase)
    {
        // Every case from 0 to 10 shows Massge and sets hem0 to 1, then adds its own bundle. For
        // example, index 1 adds 20000 Coin and 2 shmsh-ahn, so 500 Coin becomes 20500.
        switch (selectedProductIndex)
        {
            case 0:
                Massge.SetActive(true);
                PlayerPrefs.SetInt("hem0", 1);
                PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") + 10000);
                // Writes the rewards to storage right away instead of waiting for the application
                // to quit.
                PlayerPrefs.Save();
                break;
            case 1:
                Massge.SetActive(true);
                PlayerPrefs.SetInt("hem0", 1);
                PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") + 20000);
                PlayerPrefs.SetInt("shmsh-ahn", PlayerPrefs.GetInt("shmsh-ahn") + 2);
                PlayerPrefs.Save();
                break;
            case 2:
                Massge.SetActive(true);
                PlayerPrefs.SetInt("hem0", 1);
                PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") + 50000);
                PlayerPrefs.SetInt("shmsh-ahn", PlayerPrefs.GetInt("shmsh-ahn") + 6);
                PlayerPrefs.Save();
                break;
            // Indexes 3 and 7 through 10 also set hem4 and hem5 to 1.
            case 3:
                Massge.SetActive(true);
                PlayerPrefs.SetInt("hem0", 1);
                PlayerPrefs.SetInt("hem4", 1);
                PlayerPrefs.SetInt("hem5", 1);
                PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") + 100000);
                PlayerPrefs.SetInt("shmsh-ahn", PlayerPrefs.GetInt("shmsh-ahn") + 8);
                PlayerPrefs.SetInt("shmsh-tala", PlayerPrefs.GetInt("shmsh-tala") + 4);
                PlayerPrefs.Save();
                break;
            // Indexes 4 to 7 grant xp instead of Coin.
            case 4:
                Massge.SetActive(true);
                PlayerPrefs.SetInt("hem0", 1);
                PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 2500);
                PlayerPrefs.Save();
                break;
            case 5: 
                Massge.SetActive(true);
                PlayerPrefs.SetInt("hem0", 1);
                PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 6000);
                PlayerPrefs.SetInt("shmsh-ahn", PlayerPrefs.GetInt("shmsh-ahn") + 2);
                PlayerPrefs.Save();
                break;
            case 6:
                Massge.SetActive(true);
                PlayerPrefs.SetInt("hem0", 1);
                PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 15000);
                PlayerPrefs.SetInt("shmsh-ahn", PlayerPrefs.GetInt("shmsh-ahn") + 6);
                PlayerPrefs.Save();
                break;
            case 7:
                Massge.SetActive(true);
                PlayerPrefs.SetInt("hem0", 1);
                PlayerPrefs.SetInt("hem4", 1);
                PlayerPrefs.SetInt("hem5", 1);
                PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 35000);
                PlayerPrefs.SetInt("shmsh-ahn", PlayerPrefs.GetInt("shmsh-ahn") + 8);
                PlayerPrefs.SetInt("shmsh-tala", PlayerPrefs.GetInt("shmsh-tala") + 4);
                PlayerPrefs.Save();
                break;
            // Indexes 8 to 10 grant both xp and Coin, plus almas and roh.
            case 8:
                Massge.SetActive(true);
                PlayerPrefs.SetInt("hem0", 1);
                PlayerPrefs.SetInt("hem4", 1);
                PlayerPrefs.SetInt("hem5", 1);
                PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 45000);
                PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") + 120000);
                PlayerPrefs.SetInt("shmsh-ahn", PlayerPrefs.GetInt("shmsh-ahn") + 20);
                PlayerPrefs.SetInt("shmsh-tala", PlayerPrefs.GetInt("shmsh-tala") + 12);
                PlayerPrefs.SetInt("almas", PlayerPrefs.GetInt("almas") + 8);
                PlayerPrefs.SetInt("roh", PlayerPrefs.GetInt("roh") + 130);
                PlayerPrefs.Save();
                break;
            case 9:
                Massge.SetActive(true);
                PlayerPrefs.SetInt("hem0", 1);
                PlayerPrefs.SetInt("hem4", 1);
                PlayerPrefs.SetInt("hem5", 1);
                PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 100000);
                PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") + 250000);
                PlayerPrefs.SetInt("shmsh-ahn", PlayerPrefs.GetInt("shmsh-ahn") + 40);
                PlayerPrefs.SetInt("shmsh-tala", PlayerPrefs.GetInt("shmsh-tala") + 25);
                PlayerPrefs.SetInt("almas", PlayerPrefs.GetInt("almas") + 16);
                PlayerPrefs.SetInt("roh", PlayerPrefs.GetInt("roh") + 270);
                PlayerPrefs.Save();
                break;
            // Only index 10 adds shmsh-Iradium.
            case 10:
                Massge.SetActive(true);
                PlayerPrefs.SetInt("hem0", 1);
                PlayerPrefs.SetInt("hem4", 1);
                PlayerPrefs.SetInt("hem5", 1);
                PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 200000);
                PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") + 500000);
                PlayerPrefs.SetInt("shmsh-ahn", PlayerPrefs.GetInt("shmsh-ahn") + 85);
                PlayerPrefs.SetInt("shmsh-tala", PlayerPrefs.GetInt("shmsh-tala") + 55);
                PlayerPrefs.SetInt("almas", PlayerPrefs.GetInt("almas") + 35);
                PlayerPrefs.SetInt("shmsh-Iradium", PlayerPrefs.GetInt("shmsh-Iradium") + 15);
                PlayerPrefs.SetInt("roh", PlayerPrefs.GetInt("roh") + 550);
                PlayerPrefs.Save();
                break;
            // Any index without a case throws, including a product added to the array with no
            // reward written here.
            default:
                throw new UnassignedReferenceException("you forgot to give user the product after purchase. product: " + purchase.productId);
        }
    }


    /// <summary>
    /// Nothing is granted on failure, and selectedProductIndex keeps its value until the next
    /// request.
    /// </summary>
    public void purchasedFailed(int errorCode, string info)
    {
    }


    /// <summary>
    /// Only indexes 0 and 1 are accepted, and neither grants anything. Any other index throws.
    /// </summary>
    public void userHasThisProduct(Purchase purchase)
    {
        switch (selectedProductIndex)
        {
            case 0:

                break;
            case 1:

                break;
            default:
                throw new UnassignedReferenceException("you forgot to give user the product after purchase. product: " + purchase.productId);
        }
    }


    public void failToGetUserInventory(int errorCode, string info)
    {
    }


    // call this function from your UI to buy a product.
    // just pass the index of the product in the products array
    public void purchaseProduct(int productIndex)
    {
        // Stored before the store call so the result callbacks can find the matching reward.
        selectedProductIndex = productIndex;
        // An index outside products throws IndexOutOfRangeException after selectedProductIndex has
        // already been changed.
        Product product = products[productIndex];

        // ProductType has only these two values, so every product takes one of the two branches.
        if (product.type == Product.ProductType.Consumable)
            GetComponent<StoreHandler>().BuyAndConsume(product.productId);
        else if (product.type == Product.ProductType.NonConsumable)
            GetComponent<StoreHandler>().BuyProduct(product.productId);
    }

    // call this function from your UI to check user has product or not
    public void checkIfUserHasProduct(int productIndex)
    {
        selectedProductIndex = productIndex;
        // Sets the index as purchaseProduct does, so userHasThisProduct reads this one.
        GetComponent<StoreHandler>().CheckInventory(products[productIndex].productId);
    }

}
