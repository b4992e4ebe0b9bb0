using UnityEngine;
using UnityEngine.UI;
using TapsellSDK;

/// <summary>
/// Revives a target through a Tapsell rewarded ad, choosing the target from two flags when the
/// reward arrives. With neither flag set, MiveKhorMovement.RevivePlyr runs. With only morche set,
/// ReviveMorcheKoshi.Revive runs. With only unicorn set, KillUnicorn.Revive runs. Request keeps ad1
/// loaded and enables btn only while an ad is available.
/// </summary>
public class AdMivekhor : MonoBehaviour
{
    public static TapsellAd ad1;


    public Button btn;

    public MiveKhorMovement mivekhor;
    public ReviveMorcheKoshi morch;
    public KillUnicorn Uni;

    /// <summary>
    /// These flags are read when the reward arrives, so they must be set before the ad finishes.
    /// </summary>
    public bool morche;
    public bool unicorn;

    public string appKey = "YOUR_TAPSELL_APP_KEY"; //replace with your app key
    readonly string ZONE_ID = "YOUR_TAPSELL_ZONE_ID";
    // Start is called before the first frame update
    void Start()
    {
        Tapsell.Initialize(appKey);
        Tapsell.SetRewardListener((result) => {
            Debug.Log("adId:" + result.adId + ", zoneId:" + result.zoneId + ", completed:" + result.completed + ", rewarded:" + result.rewarded);
            if (result.completed && result.rewarded)
            {
                // Cases: (false, false) revives via mivekhor, (true, false) via morch, and (false,
                // true) via Uni. With both flags true, no branch matches and nothing is revived.
                if (morche == false && unicorn == false)
                {
                   mivekhor.RevivePlyr();
                }
                else if (morche == true && unicorn == false)
                {
                    morch.Revive();
                }
                else if (unicorn == true && morche == false)
                {
                    Uni.Revive();
                }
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

    /// <summary>
    /// Takes no argument; the revive target is decided by the flags at reward time, not here.
    /// </summary>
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
