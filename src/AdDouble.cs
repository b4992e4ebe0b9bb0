/*
 * Grants a timed double bonus as the reward for a Tapsell rewarded ad. Start finds the scene's
 * Player, initializes the SDK and registers the listener. On a completed and rewarded view, the
 * listener hides safe, saves 72 under "DoubleSecends" and calls Shorokon on the Player's Double
 * component. Request keeps ad1 loaded and enables btn only while an ad is available; Show plays
 * it.
 */
using UnityEngine;
using UnityEngine.UI;
using TapsellSDK;

public class AdDouble : MonoBehaviour
{
    public static TapsellAd ad1;


    public Button btn;
    public GameObject safe;

    public Player plyr;

    public string appKey = "YOUR_TAPSELL_APP_KEY"; //replace with your app key
    readonly string ZONE_ID = "YOUR_TAPSELL_ZONE_ID";
    // Start is called before the first frame update
    void Start()
    {
        // Overwrites any plyr assigned in the Inspector with the first Player found in the scene.
        // The listener later needs it to be non-null and to carry a Double component.
        plyr = FindObjectOfType<Player>();
        Tapsell.Initialize(appKey);
        Tapsell.SetRewardListener((result) => {
            Debug.Log("adId:" + result.adId + ", zoneId:" + result.zoneId + ", completed:" + result.completed + ", rewarded:" + result.rewarded);
            if (result.completed && result.rewarded)
            {
                safe.SetActive(false);
                // This sets the saved value to exactly 72 instead of adding to it, so a repeat
                // reward restarts from 72.
                PlayerPrefs.SetInt("DoubleSecends", 72);
                plyr.gameObject.GetComponent<Double>().Shorokon();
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
        },
        (zoneId) => { // onNoAdAvailable
            Debug.Log("no Ad Available");
            btn.interactable = false;
            // The not-available, error, expiring and close handlers request again. The no-network
            // handler does not retry.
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

    public void Show()
    {
        var showOptions = new TapsellShowOptions();
        showOptions.backDisabled = false;
        showOptions.immersiveMode = false;
        showOptions.rotationMode = TapsellShowOptions.ROTATION_LOCKED_LANDSCAPE;
        showOptions.showDialog = true;
        Tapsell.ShowAd(ad1, showOptions);
    }
}
