/*
 * Lets the player sleep to the next morning. SleepBTN checks the time or energy, and LevelCo
 * advances Day, resets the clock to 6:00, restores energy, adjusts health, food and water, saves
 * them and loads lvlName. The Home variant first lays the player at Pos and plays a sound for two
 * seconds before the loading screen; the other variant shows loading at once and waits 2.5 seconds
 * before the load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Sleep : MonoBehaviour {
    private int CurentDay;
    public string lvlName;
    public GameObject loadingscene;
    private PlayerHealthStafs HealStaf;
    private Clock Saat;
    private SavePosition save;
    public GameObject ShowTxt;
    public GameObject plyr;
    public GameObject shock;
    public bool Home;
    public GameObject btn;
    public Transform Pos;

    private void Start() {
        Saat = FindObjectOfType<Clock>();
        HealStaf = FindObjectOfType<PlayerHealthStafs>();
        save = FindObjectOfType<SavePosition>();
    }
    private void Update() {
        
    }

    public void SleepBTN() {
        // Sleep is allowed from 18:00 to 5:59, or whenever saved energy is 10 or lower; otherwise
        // ShowTxt is spawned at the origin.
        if (PlayerPrefs.GetInt("Hours") >= 18 || PlayerPrefs.GetInt("Hours") < 6 || PlayerPrefs.GetFloat("CurEnergy") <= 10)
        {
            StartCoroutine("LevelCo");
        }
        else
        {
            Instantiate(ShowTxt, Vector3.zero, Quaternion.identity);
        }
    }

    IEnumerator LevelCo() {
        if (Home)
        {
            btn.SetActive(false);
            plyr.transform.position = Pos.position;
            plyr.GetComponent<pelk>().Dead = true;
            plyr.GetComponent<pelk>().Pelkk.SetActive(true);
            plyr.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
            plyr.GetComponent<Animator>().SetFloat("speed", 0);
            shock.SetActive(false);
            gameObject.GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(2f);
            loadingscene.SetActive(true);
            // Writing 6:00 into the Clock as well as PlayerPrefs keeps its next tick from reaching
            // 5:59, where Clock would add another day.
            Saat.mins = 0;
            Saat.hours = 6;
            CurentDay = PlayerPrefs.GetInt("Day");
            PlayerPrefs.SetInt("Day", CurentDay + 1);
            PlayerPrefs.SetInt("Hours", 6);
            PlayerPrefs.SetInt("Mins", 0);
            HealStaf.Curenrgy = HealStaf.MaxEnrgy;
            // Health gains 20 only if it is below MaxHealth - 20: with a maximum of 100, 75
            // becomes 95 but 85 stays 85.
            if (HealStaf.CurHealth < HealStaf.MaxHealth - 20)
            {
                HealStaf.CurHealth += 20;
            }
            // Food and water each drop by 15, and anything under 1 is set to 0, so 10 becomes 0.
            HealStaf.CurFood = HealStaf.CurFood - 15;
            if (HealStaf.CurFood < 1)
            {
                HealStaf.CurFood = 0;
            }
            HealStaf.CurWater = HealStaf.CurWater - 15;
            if (HealStaf.CurWater < 1)
            {
                HealStaf.CurWater = 0;
            }
            HealStaf.SaveHealthMealth();

        }
        else
        {
            loadingscene.SetActive(true);
            Saat.mins = 0;
            Saat.hours = 6;
            CurentDay = PlayerPrefs.GetInt("Day");
            PlayerPrefs.SetInt("Day", CurentDay + 1);
            PlayerPrefs.SetInt("Hours", 6);
            PlayerPrefs.SetInt("Mins", 0);
            HealStaf.Curenrgy = HealStaf.MaxEnrgy;
            if (HealStaf.CurHealth < HealStaf.MaxHealth - 20)
            {
                HealStaf.CurHealth += 20;
            }
            HealStaf.CurFood = HealStaf.CurFood - 15;
            if (HealStaf.CurFood < 1)
            {
                HealStaf.CurFood = 0;
            }
            HealStaf.CurWater = HealStaf.CurWater - 15;
            if (HealStaf.CurWater < 1)
            {
                HealStaf.CurWater = 0;
            }
            HealStaf.SaveHealthMealth();
            yield return new WaitForSeconds(2.5f);
        }
        // When the Horse or Hapo key is 1, SavePosition is disabled and fixed coordinates are
        // written before the scene loads; Hapo Dead is also cleared.
        if (PlayerPrefs.GetInt("Horse") == 1)
        {
            save.GetComponent<SavePosition>().enabled = false;
            PlayerPrefs.SetFloat("AsbX", -16.8f);
            PlayerPrefs.SetFloat("AsbY", -14.88f);
        }
        if (PlayerPrefs.GetInt("Hapo") == 1)
        {
            save.GetComponent<SavePosition>().enabled = false;
            PlayerPrefs.SetFloat("HapoX", -16f);
            PlayerPrefs.SetFloat("HapoY", -5f);
            PlayerPrefs.SetInt("Hapo Dead", 0);
        }
        AsyncOperation asyncLoad = SceneManager.LoadSceneAsync(lvlName);
        yield return asyncLoad;
    }

}
