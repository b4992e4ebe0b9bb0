/*
 * Opens a meal scene once per in-game day. Start collects the foods listed in FoodName that have
 * at least one in stock; Open shows a popup when there are none, or, between hours 7 and 20 and
 * only once per day, hides the player, UI and button, shows the meal scene, fixes the camera and
 * resets the boost and shield.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class OpenQorfe : MonoBehaviour
{
    public GameObject Player;
    public GameObject Ui;
    public GameObject Qorfe;
    public Camera MainCam;
    public string[] FoodName;
    public string[] FoodMojod;
    public GameObject NoFood;
    public GameObject NoTime;
    public GameObject Btn;
    Clock saat;
    public BoostActivate boost;
    public ActivateShild Shild;

    // Start is called before the first frame update
    void Start()
    {
        saat = FindObjectOfType<Clock>();

        // The list is built once in Start, so food gained or eaten later in the scene does not
        // change FoodMojod.
        List<string> MojodFood = new List<string>();
        // check mojod food
        for (int i = 0; i < FoodName.Length; i++)
        {
            if (PlayerPrefs.GetInt(FoodName[i]) >= 1)
            {
                MojodFood.Add(FoodName[i]);
            }
        }
        FoodMojod = MojodFood.ToArray();
    }
    public void Open()
    {
        if (FoodMojod.Length < 1)
        {
            Instantiate(NoFood, new Vector2(0, 0), Quaternion.identity);
        }
        else
        {
            // Both hour bounds are inclusive. Example: saved "Qorfe Day" 4 on day 5 at hour 20
            // opens and stores 5, so a second try on day 5 shows NoTime.
            if (saat.hours >= 7 && saat.hours <= 20 && PlayerPrefs.GetInt("Qorfe Day") < PlayerPrefs.GetInt("Day"))
            {
                Btn.SetActive(false);
                Player.SetActive(false);
                Ui.SetActive(false);
                Qorfe.SetActive(true);

                // Camera following and pan-zoom are turned off so the fixed size and position are
                // not overridden.
                MainCam.GetComponent<NewCamFollow>().enabled = false;
                MainCam.orthographicSize=3.5f;
                MainCam.transform.position= new Vector3(-6.3f, -26.25f,-12);
                MainCam.GetComponent<panZoom>().enabled = false;
                PlayerPrefs.SetInt("Qorfe Day", PlayerPrefs.GetInt("Day"));
                boost.reset();
                Shild.resetShild();
            }
            else
            {
                Instantiate(NoTime, new Vector2(0, 0), Quaternion.identity);
            }
        }
    }
}
