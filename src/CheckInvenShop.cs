/*
 * Shows only the shop entries the player owns. Each physics step, it reads 21 item keys from
 * PlayerPrefs. The entry at the matching index in Items is hidden when its count is below 1 and
 * shown otherwise. Items must hold at least 21 entries, in the same order as the keys checked
 * below.
 */
using UnityEngine;

public class CheckInvenShop: MonoBehaviour
{
    public GameObject[] Items;
    /// <summary>
    /// This runs at the physics rate, so counts changed by buying or selling show up within one
    /// fixed step, and no event is needed to pass the change along.
    /// </summary>
    private void FixedUpdate () {
        CheckItems();
    }

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a key that was never saved, so an item that was never
    /// stored is hidden. A negative count is hidden as well.
    /// </summary>
    public void CheckItems () {

        if (PlayerPrefs.GetInt ("ananas") < 1) {
            Items[0].SetActive (false);
        } else {
            Items[0].SetActive (true);
        }
        if (PlayerPrefs.GetInt ("moz") < 1) {
            Items[1].SetActive (false);
        } else {
            Items[1].SetActive (true);
        }
        if (PlayerPrefs.GetInt ("coco") < 1) {
            Items[2].SetActive (false);
        } else {
            Items[2].SetActive (true);
        }
        if (PlayerPrefs.GetInt ("pinkFrut") < 1) {
            Items[3].SetActive (false);
        } else {
            Items[3].SetActive (true);
        }
        if (PlayerPrefs.GetInt ("golabi") < 1) {
            Items[4].SetActive (false);
        } else {
            Items[4].SetActive (true);
        }
        if (PlayerPrefs.GetInt ("goshtP") < 1) {
            Items[5].SetActive (false);
        } else {
            Items[5].SetActive (true);
        }
        // PlayerPrefs keys are case-sensitive, so these capitalised keys must match exactly the
        // keys BuyOrSell saves through "itemSelected-shop".
        if (PlayerPrefs.GetInt ("Beet") < 1) {
            Items[6].SetActive (false);
        } else {
            Items[6].SetActive (true);
        }
        if (PlayerPrefs.GetInt ("Carrot") < 1) {
            Items[7].SetActive (false);
        } else {
            Items[7].SetActive (true);
        }
        if (PlayerPrefs.GetInt ("Tomatto") < 1) {
            Items[8].SetActive (false);
        } else {
            Items[8].SetActive (true);
        }
        if (PlayerPrefs.GetInt ("ostokhon") < 1) {
            Items[9].SetActive (false);
        } else {
            Items[9].SetActive (true);
        }
        if (PlayerPrefs.GetInt ("post") < 1) {
            Items[10].SetActive (false);
        } else {
            Items[10].SetActive (true);
        }
        if (PlayerPrefs.GetInt ("pashm") < 1) {
            Items[11].SetActive (false);
        } else {
            Items[11].SetActive (true);
        }
        if (PlayerPrefs.GetInt ("shmsh-ahn") < 1) {
            Items[12].SetActive (false);
        } else {
            Items[12].SetActive (true);
        }
        if (PlayerPrefs.GetInt ("shmsh-tala") < 1) {
            Items[13].SetActive (false);
        } else {
            Items[13].SetActive (true);

        }
        if (PlayerPrefs.GetInt ("almas") < 1) {
            Items[14].SetActive (false);
        } else {
            Items[14].SetActive (true);
        }
        if (PlayerPrefs.GetInt ("SikhFish") < 1) {
            Items[15].SetActive (false);
        } else {
            Items[15].SetActive (true);
        }
        if (PlayerPrefs.GetInt ("PinkFish") < 1) {
            Items[16].SetActive (false);
        } else {
            Items[16].SetActive (true);
        }
        if (PlayerPrefs.GetInt ("BlueFish") < 1) {
            Items[17].SetActive (false);
        } else {
            Items[17].SetActive (true);
        }
        if (PlayerPrefs.GetInt ("GoldFish") < 1) {
            Items[18].SetActive (false);
        } else {
            Items[18].SetActive (true);
        }
        if (PlayerPrefs.GetInt ("EnQarch") < 1) {
            Items[19].SetActive (false);
        } else {
            Items[19].SetActive (true);
        }
        // Index 20 is the last one checked. Any entries in Items past it are never shown or hidden
        // here.
        if (PlayerPrefs.GetInt ("HealQarch") < 1) {
            Items[20].SetActive (false);
        } else {
            Items[20].SetActive (true);
        }
    }
}
