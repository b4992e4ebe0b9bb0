/*
 * Runs the in-game clock, advancing one minute per 0.6 seconds of real time and saving hours and
 * minutes to PlayerPrefs on every tick. Update compares the time with fixed moments to fire light
 * animation triggers and to swap the Roz and Shab objects. At 5:59 it adds a day, either reloading
 * the Map scene at 6:00 or calling IceFarm.CheckDay. Sleep writes mins and hours directly to skip
 * to morning.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Clock : MonoBehaviour
{
    public Text ClockText;
    public int mins;
    public int hours;
    private string MinsString;
    private string HoursString;
    public Camera LightCam;
    public GameObject Roz;
    public GameObject Shab;
    public bool Map;
    public bool Mine;
    bool corotineBool;
    string SceneName;

    public GameObject Loading;
    bool loadshode;


    public bool BarfiLand;
    public IceFarm IceFarmCode;
    float timesh = 0.6f;
    // Start is called before the first frame update    
    void Start()
    {
        SceneName = SceneManager.GetActiveScene().name;

        mins = PlayerPrefs.GetInt("Mins");
        // Until ClockChange has stored avalinSaat, the game starts at 6 o'clock, while minutes
        // still come from PlayerPrefs.
        if (PlayerPrefs.GetInt("avalinSaat") == 1)
        {
            hours = PlayerPrefs.GetInt("Hours");
        }
        else
        {
            hours = 6;
        }
        if (!Mine)
        {
            // On load the light jumps straight to its fixed evening state for hours 18 and 19 and
            // to night for hours 20 through 5; hours 6 to 17 keep the default.
            if (hours > 17 && hours < 20)
            {
                LightCam.GetComponent<Animator>().SetTrigger("QrobSabet");
            }
            else if ((hours >= 20 && hours < 24) || (hours >= 0 && hours < 6))
            {
                LightCam.GetComponent<Animator>().SetTrigger("ShabSabet");
                if (Map)
                {
                    Roz.SetActive(false);
                    Shab.SetActive(true);
                }
            }

        }
        ClockText.text = HoursString + ":" + MinsString;
    }

    // Update is called once per frame
    void Update()
    {
        if (hours == 18 && mins == 0 && !Mine)
        {
            LightCam.GetComponent<Animator>().SetTrigger("Qrob");
        }
        if (hours == 20 && mins == 0 && !Mine)
        {
            LightCam.GetComponent<Animator>().SetTrigger("Shab");
            if (Map)
            {
                Roz.SetActive(false);
                Shab.SetActive(true);
            }
        }
        if (hours == 5 && mins == 59 && !Mine)
        {
            LightCam.GetComponent<Animator>().SetTrigger("Rooz");
            if (Map)
            {
                Roz.SetActive(true);
                Shab.SetActive(false);
            }
        }
        // timesh drops by frame time, and each time it reaches zero one game minute passes, so a
        // game hour lasts 36 seconds.
        if (timesh <= 0)
        {
            ClockChange();
            timesh = 0.6f;
        }
        else
        {
            timesh -= Time.deltaTime;
        }

        // 5:59 lasts one 0.6-second tick spread over several frames; loadshode lets the day change
        // only once, and is cleared at 6:01 for the next morning.
        if (hours == 5 && mins == 59 && !loadshode)
        {
            loadshode = true;
            if (SceneName == "Map")
            {
                PlayerPrefs.SetInt("Day", PlayerPrefs.GetInt("Day") + 1);
                PlayerPrefs.SetInt("Hours", 6);
                PlayerPrefs.SetInt("Mins", 0);
                Loading.SetActive(true);
                StartCoroutine("LevelCo");
            }
            else
            {
                PlayerPrefs.SetInt("Day", PlayerPrefs.GetInt("Day") + 1);
                if (BarfiLand)
                {
                    IceFarmCode.CheckDay();
                }
            }
        }

        if (hours == 6 && mins == 1)
        {
            loadshode = false;
        }

         
    }

    IEnumerator LevelCo()
    {
        // The half-second wait lets the Loading screen appear before the Map load starts.
        yield return new WaitForSeconds(0.5f);
        AsyncOperation asyncLoad = SceneManager.LoadSceneAsync("Map");
        yield return asyncLoad;
    }

    public void ClockChange()
    {
        // Hours advance only when minutes wrap to 0, so 23:59 becomes 00:00; single digits are
        // padded, so 9:05 shows as 09:05.
        mins = (mins + 1) % 60;
        hours = (hours + (mins == 0 ? 1 : 0)) % 24;
        MinsString = mins < 10 ? "0" + mins : mins.ToString();
        HoursString = hours < 10 ? "0" + hours : hours.ToString();
        PlayerPrefs.SetInt("Hours", hours);
        PlayerPrefs.SetInt("Mins", mins);
        PlayerPrefs.SetInt("avalinSaat", 1);
        ClockText.text = HoursString + ":" + MinsString;
    }
}
