/*
 * Wires a rewarded video ad to the PowerCell count kept in PlayerPrefs. Start initializes Tapsell
 * and registers one reward listener that adds a single PowerCell when an ad reports both completed
 * and rewarded. Request asks for an ad in ZONE_ID and sets btn so it is clickable only while an ad
 * is held; most failure, expiry and close callbacks call Request again. Show plays whatever ad
 * Request last stored in ad1, so a Request must have succeeded first.
 */
using TapsellSDK;
using UnityEngine;
using UnityEngine.UI;

public class AdPowerCell : MonoBehaviour
{
    public string appKey = "YOUR_TAPSELL_APP_KEY";
    private readonly string ZONE_ID = "YOUR_TAPSELL_ZONE_ID";
    /// <summary>
    /// Static, so the latest ad filled is shared by every instance of this component.
    /// </summary>
    public static TapsellAd ad1;
    public Button btn;

    private void Start()
    {
        Tapsell.Initialize(appKey);
        Tapsell.SetRewardListener((result) => {
            Debug.Log("adId:" + result.adId
                            + ", zoneId:" + result.zoneId
                            + ", completed:" + result.completed
                            + ", rewarded:" + result.rewarded);
            // A skipped or unrewarded view adds nothing.
            if (result.completed && result.rewarded)
            {
                PlayerPrefs.SetInt("PowerCell", PlayerPrefs.GetInt("PowerCell") + 1);
            }
        });
    }
    public void Request()
    {
        Tapsell.RequestAd(ZONE_ID, true, (result) => {
            Debug.Log("on Ad Available");
            ad1 = result;
            btn.interactable = true;
        },
        (zoneId) => {
            Debug.Log("no Ad Available");
            btn.interactable = false;
            // Retries at once, with no delay between attempts.
            Request();
        }, (error) => {
            Debug.Log(error.message);
            btn.interactable = false;
            Request();
        }, (zoneId) => {
            Debug.Log("no Network");
            // Unlike the other failures, no network does not retry, so the button stays disabled
            // until Request is called again.
            btn.interactable = false;
        }, (result) => {
            Debug.Log("expiring");
            btn.interactable = false;
            Request();
        }, (result) => {
            Debug.Log("open");
        }, (result) => {
            Debug.Log("close");
            // Closing an ad fetches the next one so the button can become clickable again.
            Request();
        });
    }
    public void Show()
    {
        TapsellShowOptions showOptions = new TapsellShowOptions();
        showOptions.backDisabled = false;
        showOptions.immersiveMode = false;
        showOptions.rotationMode = TapsellShowOptions.ROTATION_LOCKED_LANDSCAPE;
        showOptions.showDialog = true;
        Tapsell.ShowAd(ad1, showOptions);
    }
}
