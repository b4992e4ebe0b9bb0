/*
 * Runs a one-time baby cutscene on scene load from saved progress: while the home level is above
 * 5, a day counter advances once per new day on which either gift flag is set, and after seven
 * counted days a cutscene plays between 6:00 and 15:59. Start decides everything from PlayerPrefs,
 * then either destroys this object or chains StartCut into EndCut. Setting "Kid" to 1 in StartCut
 * makes every later load take the destroy branch.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BabyCutMan : MonoBehaviour
{
    public GameObject DefCam;
    public GameObject Ui;
    public GameObject CutScene;
    int BabyDays;
    int BabyCurDay;
    int Day;
    int Home;
    int saat;
    public GameObject Player;

    // Start is called before the first frame update
    void Start()
    {
        BabyDays = PlayerPrefs.GetInt("BabyDayCount");
        Day = PlayerPrefs.GetInt("Day");
        BabyCurDay = PlayerPrefs.GetInt("CurBabyDay");
        Home = PlayerPrefs.GetInt("Home");
        saat = PlayerPrefs.GetInt("Hours");

        // Nothing runs and the object stays alive when the day was already counted or the home
        // level is 5 or lower.
        if (BabyCurDay < Day && Home > 5)
        {
            // Example: count 6 on day 10 with a gift flag set stores 7, so on the next day this
            // test fails and the cutscene branch is reached.
            if (BabyDays < 7)
            {
                if (PlayerPrefs.GetInt("Angela Gift Ezd") == 1 || PlayerPrefs.GetInt("Anna Gift Ezd") == 1)
                {
                    PlayerPrefs.SetInt("BabyDayCount", BabyDays + 1);

                    PlayerPrefs.SetInt("CurBabyDay", Day);
                    Debug.Log(PlayerPrefs.GetInt("CurBabyDay"));
                    Debug.Log(PlayerPrefs.GetInt("BabyDayCount"));
                    Destroy(gameObject);
                }
                else
                {
                    Destroy(gameObject);
                }
            }
            else if (PlayerPrefs.GetInt("Kid") == 1)
            {
                Destroy(gameObject);
            }
            else
            {
                // Outside these hours the object survives, so the next load can try again.
                if (saat >= 6 && saat < 16)
                {
                    StartCoroutine("StartCut");
                }
            }

        }
    }

    public IEnumerator StartCut()
    {
        yield return new WaitForSeconds(0.4f);
        DefCam.SetActive(false);
        Ui.SetActive(false);
        CutScene.SetActive(true);
        PlayerPrefs.SetInt("Kid", 1);
        StartCoroutine("EndCut");
    }
    public IEnumerator EndCut()
    {
        // The 14-second wait is the time the cutscene stays on screen before the camera and UI
        // come back.
        yield return new WaitForSeconds(14.0f);
        DefCam.SetActive(true);
        Ui.SetActive(true);
        Destroy(this.gameObject);
    }
}
