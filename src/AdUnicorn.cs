/*
 * Connects a Tapsell rewarded ad to the level-end bonus. Start initializes the SDK and registers a
 * reward listener. Request asks for an ad and keeps the button enabled only while an ad is ready.
 * Show plays the ad held in the shared static ad1, so Request must have succeeded before Show is
 * pressed. A view that completes and is rewarded calls End.Double.
 */
using UnityEngine;
using UnityEngine.UI;
using TapsellSDK;

public class AdUnicorn : MonoBehaviour
{
    public string appKey = "YOUR_TAPSELL_APP_KEY";
    private readonly string ZONE_ID = "YOUR_TAPSELL_ZONE_ID";
   /// <summary>
   /// Static, so every AdUnicorn instance shows whichever ad was delivered to any of them most
   /// recently.
   /// </summary>
   public static TapsellAd ad1;
    public Button btn;
    public EndLvlUni End;
    void Start()
    {
        Tapsell.Initialize(appKey);
        Tapsell.SetRewardListener(result =>
        {
            Debug.Log("adId:" + result.adId + ", zoneId:" + result.zoneId + ", completed:" + result.completed + ", rewarded:" + result.rewarded);

            // Only a view that both completed and earned the reward doubles the prize; other
            // results are only logged.
            if (result.completed && result.rewarded)
            {
                End.Double();
            }
        });

    }
    public void Request()
    {
        Tapsell.RequestAd(ZONE_ID, true,
            (TapsellAd result) =>
            {
                Debug.Log("on Ad Available");
               ad1 = result;
                btn.interactable = true;
            },
            (string zoneId) =>
            {
                Debug.Log("no Ad Available");
                // The no-ad and error callbacks retry at once. The no-network callback below
                // disables the button but does not retry.
                btn.interactable = false;
                this.Request();
            },
            (TapsellError error) =>
            {
                Debug.Log(error.message);
                btn.interactable = false;
                this.Request();
            },
            (string zoneId) =>
            {
                Debug.Log("no Network");
                btn.interactable = false;
            },
            (TapsellAd result) =>
            {
                Debug.Log("expiring");
                btn.interactable = false;
                this.Request();
            },
            (TapsellAd result) =>
            {
                Debug.Log("open");
            },
            (TapsellAd result) =>
            {
                Debug.Log("close");
                // Closing the ad requests a new one, so the button turns back on only when that
                // next ad arrives.
                this.Request();
            }
        );
    }

    public void Show()
    {
        TapsellShowOptions tapsellShowOptions = new TapsellShowOptions();
        tapsellShowOptions.backDisabled = false;
        tapsellShowOptions.immersiveMode = false;
        tapsellShowOptions.rotationMode = TapsellShowOptions.ROTATION_LOCKED_LANDSCAPE;
        tapsellShowOptions.showDialog = true;
        Tapsell.ShowAd(ad1, tapsellShowOptions);
    }
}
