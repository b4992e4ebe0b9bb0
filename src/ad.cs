/*
 * Runs Tapsell rewarded ads and grants the reward the player chose. Show records the chosen item
 * under AdItem before playing ad1, and the listener set in Start reads it back once an ad is
 * completed and rewarded. Request fetches an ad into the static ad1 and enables showBTN. Closing
 * an ad and every failure callback except no network call Request again to fetch another ad.
 */
using TapsellSDK;
using UnityEngine;
using UnityEngine.UI;

public class ad : MonoBehaviour
{
    public string appKey = "TAPSELL_APP_KEY_PLACEHOLDER";
    private readonly string ZONE_ID = "TAPSELL_ZONE_ID_PLACEHOLDER";
    public static TapsellAd ad1;
    public GameObject showBTN, falseBtn;
    public GameObject CoinRes, XpRes, RohRes, EnRes;
    public Text txt;

    /// <summary>
    /// Found once in Start. The energy reward needs a PlayerHealthStafs in the scene.
    /// </summary>
    PlayerHealthStafs healstaf;

    void Start()
    {
        healstaf = FindObjectOfType<PlayerHealthStafs>();
        Tapsell.Initialize(appKey);
        Tapsell.SetRewardListener((TapsellAdFinishedResult result) =>
        {
            Debug.Log("adId:" + result.adId +
                      ", zoneId:" + result.zoneId +
                      ", completed:" + result.completed +
                      ", rewarded:" + result.rewarded);

            // Both flags must be true; a skipped or unrewarded ad grants nothing.
            if (result.completed && result.rewarded)
            {
                // Set by Show. An unrecognised or missing value grants nothing.
                string item = PlayerPrefs.GetString("AdItem");

                if (item=="coin")
                {
                    int level = PlayerPrefs.GetInt("level");
                    // Scales with level: at level 10 this adds 150 + 40 = 190 Coin.
                    PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") + (150+level*4));
                    CoinRes.SetActive(true);
                }
                else if (item == "roh")
                {
                    PlayerPrefs.SetInt("roh", PlayerPrefs.GetInt("roh") + 10);
                    RohRes.SetActive(true);
                }
                else if (item == "xp")
                {
                    int level = PlayerPrefs.GetInt("level");
                    // At level 10 this adds 120 + 40 = 160 xp.
                    PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + (120+level*4));
                    XpRes.SetActive(true);
                }
                else if (item == "energy")
                {
                    // Energy is capped at MaxEnrgy, so 950 with a maximum of 1000 ends at 1000
                    // rather than 1050.
                    healstaf.Curenrgy = healstaf.Curenrgy + 100;
                    if (healstaf.Curenrgy > healstaf.MaxEnrgy)
                    {
                        healstaf.Curenrgy = healstaf.MaxEnrgy;
                    }
                    EnRes.SetActive(true);
                }
            }
        });
    }
    public void Request()
    {
        Tapsell.RequestAd(
            ZONE_ID,
            true,
            (TapsellAd result) => {
                Debug.Log("on Ad Available");
                // Kept static so Show uses the most recently fetched ad.
                ad1 = result;
                showBTN.SetActive(true);
                falseBtn.SetActive(false);
                // Any language setting other than English shows the second message.
                if (PlayerPrefs.GetString("Zabane Bazi") == "English")
                {
                    txt.text = "AD Is Ready to Show";
                }
                else
                {
                    txt.text = "ﺖﺳﺍ ﺶﯾﺎﻤﻧ ﯼ ﻩﺩﺎﻣﺁ ﻎﯿﻠﺒﺗ";
                }
            },
            (string zoneId) => {
                Debug.Log("no Ad Available");
                showBTN.SetActive(false);
                falseBtn.SetActive(true);
                txt.text = "no Ad Available";
                // Requests another ad right away.
                Request();
            },
            (TapsellError error) => {
                Debug.Log(error.message);
                txt.text = error.message;
                showBTN.SetActive(false);
                falseBtn.SetActive(true);
                Request();
            },
            (string zoneId) => {
                // Unlike the other failures, this does not call Request, so no new ad is fetched
                // until Request is called again.
                Debug.Log("no Network");
                txt.text = "no Network";
                showBTN.SetActive(false);
                falseBtn.SetActive(true);
            },
            (TapsellAd result) => {

                Debug.Log("expiring");
                txt.text = "expiring";
                showBTN.SetActive(false);
                falseBtn.SetActive(true);
                Request();
            },
            (TapsellAd result) => {

                Debug.Log("open");

            },
            (TapsellAd result) => {

                Debug.Log("close");
                // Closing an ad starts fetching the next one.
                Request();
            });
    }
    public void Show(string ItemName)
    {
        // Saved before showing so the reward listener knows which reward to grant.
        PlayerPrefs.SetString("AdItem", ItemName);
        TapsellShowOptions showOptions = new TapsellShowOptions();
        showOptions.backDisabled = false;
        showOptions.immersiveMode = false;
        showOptions.rotationMode = TapsellShowOptions.ROTATION_LOCKED_LANDSCAPE;
        showOptions.showDialog = true;
        // ad1 holds whatever Request last stored and is null until an ad has been available.
        Tapsell.ShowAd(ad1, showOptions);
    }

}
