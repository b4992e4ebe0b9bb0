/*
 * Wires a rewarded video ad to a revive: Start initializes the SDK and registers a reward
 * listener, Request fetches an ad and toggles the button, and Show plays whichever ad was last
 * stored. Request has to succeed before Show is useful, because the button only becomes
 * interactable once an ad is stored in the shared static field.
 */
using TapsellSDK;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class AdHapo : MonoBehaviour
{

    public string appKey = "YOUR_TAPSELL_APP_KEY";
    private readonly string ZONE_ID = "YOUR_TAPSELL_ZONE_ID";
    /// <summary>
    /// Static, so every instance shares the last available ad, and Show passes it to the SDK as it
    /// is.
    /// </summary>
    public static TapsellAd ad1;
    public Button btn;
    public HapoFollow hapo;

    void Start()
    {

        Tapsell.Initialize(appKey);

        Tapsell.SetRewardListener((result) =>
        {
            Debug.Log("adId:" + result.adId + ", zoneId:" + result.zoneId + ", completed:" + result.completed + ", rewarded:" + result.rewarded);
            // Only a finished and rewarded view revives; a view that reports either flag as false
            // just logs.
            if (result.completed && result.rewarded)
            {
                hapo.Revive();
            }
        });

    }

    public void Request()
    {
        // Callbacks in order are available, no ad, error, no network, expiring, open and close;
        // every failure except no network requests again at once.
        Tapsell.RequestAd(ZONE_ID, isCachingEnabled: true,
            (TapsellAd result) =>
            {
                Debug.Log("on Ad Available");
                ad1 = result;
                btn.interactable = true;
            },
             zoneId =>
             {
                 Debug.Log("no Ad Available");
                 btn.interactable = false;
                 Request();
             },

            error =>
            {
                Debug.Log(error.message);
                btn.interactable = false;
                Request();
            },

             zoneId =>
             {
                 Debug.Log("no Network");
                 btn.interactable = false;
             },

            result =>
            {
                Debug.Log("expiring");
                btn.interactable = false;
                Request();
            },

           result =>
           {
               Debug.Log("open");
           },

           result =>
           {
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
