/*
 * Opens a chest as the reward for a Tapsell rewarded ad. The reward listener picks a random entry
 * of Jaiize, adds it to the "Coin" total saved in PlayerPrefs, shows the amount in txt, and
 * switches the chest objects to their opened state. Request keeps one ad loaded in ad1 and enables
 * btn only while an ad is available. Show plays that ad.
 */
using UnityEngine;
using UnityEngine.UI;
using TapsellSDK;

public class AdChest : MonoBehaviour {
    public static TapsellAd ad1;
    
    public Button btn;
    public Text txt;

    public GameObject Btns;
    public GameObject opnBtn;
    public GameObject opnChst;
    public GameObject CloseChst;
    /// <summary>
    /// The possible coin prizes. Each one is equally likely, and the array must hold at least one
    /// value for the drawn index to be valid.
    /// </summary>
    public int[] Jaiize;
    


    public string appKey = "YOUR_TAPSELL_APP_KEY"; //replace with your app key
    readonly string ZONE_ID = "YOUR_TAPSELL_ZONE_ID";

    void Start() {
        Tapsell.Initialize(appKey);
        Tapsell.SetRewardListener((result) => {
            Debug.Log("adId:" + result.adId + ", zoneId:" + result.zoneId + ", completed:"+result.completed+", rewarded:"+result.rewarded);
            if(result.completed && result.rewarded) {
                Btns.SetActive(false);
                // Integer Random.Range excludes its upper bound, so ii falls in 0..Length-1. With
                // prizes {10, 20, 50}, ii is 0, 1 or 2.
                int ii = Random.Range(0, Jaiize.Length);
                PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") + Jaiize[ii]);
                // Any saved language other than "English" gets the non-English message.
                if (PlayerPrefs.GetString("Zabane Bazi") == "English") {
                    txt.text = "You Recieved " + Jaiize[ii] + " Coins" ;
                }
                else {
                    txt.text = "ﯼﺩﺮﮐ ﺖﻓﺎﯾﺭﺩ ﻪﮑﺳ" +Jaiize[ii];
                }
                
                // Shows the opened chest and hides both the closed chest and the open button.
                opnChst.SetActive(true);
                CloseChst.SetActive(false);
                opnBtn.SetActive(false);
            }
        });
    }

    public void Request() {
        Tapsell.RequestAd(ZONE_ID, true,
        (result) => { // onAdAvailable
            Debug.Log("on Ad Available");
            ad1 = result;
            btn.interactable = true;
        },
        (zoneId) => { // onNoAdAvailable
            Debug.Log("no Ad Available");
            btn.interactable = false;
            // The not-available, error, expiring and close handlers request again. The no-network
            // handler leaves btn disabled without retrying.
            Request();
        },
        (error) => { // onError
            Debug.Log(error.message);
            btn.interactable = false;
            Request();
        },
        (zoneId) => { // onNoNetwork
            Debug.Log("no Network");
            btn.interactable = false;
        },
        (result) => { // onExpiring
            Debug.Log("expiring");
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

    public void Show() {
        var showOptions = new TapsellShowOptions();
        showOptions.backDisabled = false;
        showOptions.immersiveMode = false;
        showOptions.rotationMode = TapsellShowOptions.ROTATION_LOCKED_LANDSCAPE;
        showOptions.showDialog = true;
        // Plays whatever ad1 holds from the last successful Request, with rotation locked to
        // landscape, back left enabled and showDialog on.
        Tapsell.ShowAd(ad1, showOptions);
    }
}
