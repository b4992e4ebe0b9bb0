/*
 * Unlocks an entry of qladeName through a Tapsell rewarded ad. Show stores the chosen index in Num
 * and plays ad1. The reward listener then saves 1 as a float under qladeName[Num]. Request tints
 * every btn image white while an ad is loaded and grey otherwise, instead of changing their
 * interactability.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TapsellSDK;
using UnityEngine.UI;


public class AdQlade : MonoBehaviour {
    public static TapsellAd ad1;
    
    public Image[] btn;

    /// <summary>
    /// Indexed by the value passed to Show, so that value must be within this array's bounds.
    /// </summary>
    public string[] qladeName;

    /// <summary>
    /// Remains 0 until Show runs.
    /// </summary>
    int Num;


    public string appKey = "YOUR_TAPSELL_APP_KEY"; //replace with your app key
    readonly string ZONE_ID = "YOUR_TAPSELL_ZONE_ID";

    void Start() {
        Tapsell.Initialize(appKey);
        Tapsell.SetRewardListener((result) => {
            Debug.Log("adId:" + result.adId + ", zoneId:" + result.zoneId + ", completed:"+result.completed+", rewarded:"+result.rewarded);
            if(result.completed && result.rewarded) {
                // Saved with SetFloat, so readers must use GetFloat on the same key. For example,
                // Show(2) marks qladeName[2] with 1.
                PlayerPrefs.SetFloat(qladeName[Num],1);
            }
        });
    }

    public void Request() {
        Tapsell.RequestAd(ZONE_ID, true,
        (result) => { // onAdAvailable
            Debug.Log("on Ad Available");
            ad1 = result;
            // White signals that an ad is ready. Every failure handler below resets the images to
            // grey.
            for (int a = 0; a < btn.Length; a++) {
                btn[a].color = Color.white;
            }
        },
        (zoneId) => { // onNoAdAvailable
            Debug.Log("no Ad Available");
            for (int a = 0; a < btn.Length; a++) {
                btn[a].color = Color.grey;
            }
            // The not-available, error, expiring and close handlers request again. The no-network
            // handler does not retry.
            Request();
        },
        (error) => { // onError
            Debug.Log(error.message);
            for (int a = 0; a < btn.Length; a++) {
                btn[a].color = Color.grey;
            }
            Request();
        },
        (zoneId) => { // onNoNetwork
            Debug.Log("no Network");
            for (int a = 0; a < btn.Length; a++) {
                btn[a].color = Color.grey;
            }
        },
        (result) => { // onExpiring
            Debug.Log("expiring");
            for (int a = 0; a < btn.Length; a++) {
                btn[a].color = Color.grey;
            }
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

    public void Show(int adad) {
        Num = adad;
        var showOptions = new TapsellShowOptions();
        showOptions.backDisabled = false;
        showOptions.immersiveMode = false;
        showOptions.rotationMode = TapsellShowOptions.ROTATION_LOCKED_LANDSCAPE;
        showOptions.showDialog = true;
        Tapsell.ShowAd(ad1, showOptions);
    }
}
