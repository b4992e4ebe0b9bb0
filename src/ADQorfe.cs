/*
 * Doubles either the coin or the XP total on a Moshtari component as the reward for watching a
 * Tapsell rewarded ad. Start initializes the SDK and registers the reward listener. Request loads
 * an ad into ad1 and enables or disables both buttons according to the result. Show records the
 * chosen reward in Chi and plays ad1. The listener reads Chi when the reward arrives, so Show must
 * have run first.
 */
using UnityEngine;
using UnityEngine.UI;
using TapsellSDK;

public class ADQorfe : MonoBehaviour
{
    /// <summary>
    /// Static, so every ADQorfe instance shares the most recently loaded ad.
    /// </summary>
    public static TapsellAd ad1;


    public Button btn;
    public Button btnXp;

    /// <summary>
    /// Show sets this to "coin" or "xp". Any other value means a completed ad grants nothing.
    /// </summary>
    private string Chi;

    public Moshtari MoshtriCode;

    public string appKey = "YOUR_TAPSELL_APP_KEY"; //replace with your app key
    readonly string ZONE_ID = "YOUR_TAPSELL_ZONE_ID";
    // Start is called before the first frame update
    void Start()
    {
        Tapsell.Initialize(appKey);
        Tapsell.SetRewardListener((result) => {
            Debug.Log("adId:" + result.adId + ", zoneId:" + result.zoneId + ", completed:" + result.completed + ", rewarded:" + result.rewarded);
            // The reward is granted only if the ad was both completed and rewarded. For example, a
            // KolDaramad of 150 becomes 300, TamamBtn runs, and the button that was used is
            // hidden.
            if (result.completed && result.rewarded)
            {
                if (Chi == "coin")
                {
                    MoshtriCode.KolDaramad = (MoshtriCode.KolDaramad * 2);
                    MoshtriCode.TamamBtn();
                    btn.gameObject.SetActive(false);
                }
                else if(Chi == "xp")
                {
                    MoshtriCode.KolXp = (MoshtriCode.KolXp * 2);
                    MoshtriCode.TamamBtn();
                    btnXp.gameObject.SetActive(false);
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
            btnXp.interactable = true;
        },
        (zoneId) => { // onNoAdAvailable
            Debug.Log("no Ad Available");
            btn.interactable = false;
            btnXp.interactable = false;
            // The not-available, error, expiring and close handlers all call Request again to
            // fetch a new ad. The no-network handler does not retry.
            Request();
        },
        (error) => { // onError
            Debug.Log(error.message);
            btnXp.interactable = false;
            btn.interactable = false;
            Request();
        },
        (zoneId) => { // onNoNetwork
            Debug.Log("no Network");
            btnXp.interactable = false;
            btn.interactable = false;
        },
        (result) => { // onExpiring
            Debug.Log("expiring");
            btnXp.interactable = false;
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

    public void Show(string esm)
    {
        Chi = esm;
        var showOptions = new TapsellShowOptions();
        showOptions.backDisabled = false;
        showOptions.immersiveMode = false;
        showOptions.rotationMode = TapsellShowOptions.ROTATION_LOCKED_LANDSCAPE;
        showOptions.showDialog = true;
        Tapsell.ShowAd(ad1, showOptions);
    }
}
