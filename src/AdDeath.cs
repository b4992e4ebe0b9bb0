/*
 * Revives a dead player through a Tapsell rewarded ad. Show stores which item the ad is for under
 * the "AdItem2" key in PlayerPrefs. The reward listener acts only when that key reads "revive": it
 * resets the key to "khali" and calls reviveAD on the DeathBtns component of the same GameObject.
 * Request keeps ad1 loaded, enables btn, and reports the ad state in txt.
 */
using UnityEngine;
using UnityEngine.UI;
using TapsellSDK;

public class AdDeath : MonoBehaviour
{
    public static TapsellAd ad1;
    
    public Button btn;
    public string appKey = "YOUR_TAPSELL_APP_KEY"; //replace with your app key
    readonly string ZONE_ID = "YOUR_TAPSELL_ZONE_ID";
    public Text txt;
    // Start is called before the first frame update
    void Start()
    {
        Tapsell.Initialize(appKey);
        Tapsell.SetRewardListener((result) => {
            Debug.Log("adId:" + result.adId + ", zoneId:" + result.zoneId + ", completed:" + result.completed + ", rewarded:" + result.rewarded);
            // The item name is kept in PlayerPrefs rather than in a field, so it persists until a
            // reward clears it.
            if (result.completed && result.rewarded && PlayerPrefs.GetString("AdItem2") == "revive"  ) 
            {
                // The key is reset before reviving, so a second reward callback sees "khali" and
                // does not revive again.
                PlayerPrefs.SetString("AdItem2", "khali");
                // Requires a DeathBtns component on this same GameObject.
                gameObject.GetComponent<DeathBtns>().reviveAD();
            }
        });
    }

    public void Request()
    {
        Tapsell.RequestAd(ZONE_ID, true,
        (result) => { // onAdAvailable
            Debug.Log("on Ad Available");
            ad1 = result;
            btn.interactable = true;
            // Only the ready message is localized. The failure messages below are always written
            // in English.
            if(PlayerPrefs.GetString("Zabane Bazi") == "English")
            {
                txt.text = "AD Is Ready to Show";
            }
            else
            {
                txt.text = "ﺖﺳﺍ ﺶﯾﺎﻤﻧ ﯼ ﻩﺩﺎﻣﺁ ﻎﯿﻠﺒﺗ";
            }
        },
        (zoneId) => { // onNoAdAvailable
            // The ad held from before may be shown already, so the button waits for a new one.
            Debug.Log("no Ad Available");
            txt.text = "no Ad Available";
            btn.interactable = false;
            Request();
        },
        (error) => { // onError
            Debug.Log(error.message);
            // The SDK's error message is shown to the player as-is.
            txt.text = error.message;
            btn.interactable = false;
            Request();
        },
        (zoneId) => { // onNoNetwork
            Debug.Log("no Network");
            txt.text = "no Network";
            // No retry here. The button stays disabled until Request is called again.
            btn.interactable = false;
        },
        (result) => { // onExpiring
            Debug.Log("expiring");
            txt.text = "expiring";
            btn.interactable = false;
            Request();
        },
        (result) => { // onOpen
            Debug.Log("open");
        },
        (result) => { // onClose
            Debug.Log("close");
            Request();
        });
    }

    public void Show(string ItemName)
    {
        PlayerPrefs.SetString("AdItem2", ItemName);
        var showOptions = new TapsellShowOptions();
        showOptions.backDisabled = false;
        showOptions.immersiveMode = false;
        showOptions.rotationMode = TapsellShowOptions.ROTATION_LOCKED_LANDSCAPE;
        showOptions.showDialog = true;
        Tapsell.ShowAd(ad1, showOptions);
    }
}
