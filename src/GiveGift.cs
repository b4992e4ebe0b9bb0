/*
 * Applies the selected gift to an NPC. GiveIt spends one item, raises that NPC's stored heart
 * value and locks giving until the stored day changes. The "Ez Ring" item also runs EzdvajKon and
 * its wait coroutine. GiftSelect.Select fills the fields before GiveIt runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GiveGift : MonoBehaviour
{
    public string esm;
    public string esmNPC;
    public int tedad;
    public float Heart;
    public GameObject BTN;
    public GameObject MENU;
    public GameObject Ring;
    public GameObject[] Partcle;
    public int AddPartcl;
    private float CurHeart;
    private float DasbandHeart;

    public GameObject Btns;
    public GameObject Aroosi;
    public GameObject Camera;
    public GameObject Aroos;
    public GameObject Fade;

    public GameObject DialogBox;

    private void Start()
    {
        // If a gift was already given today, the button stays hidden until the Day value advances.
        if(PlayerPrefs.GetInt(esmNPC + "Day") == PlayerPrefs.GetInt("Day"))
        {
            BTN.SetActive(false);
        }
        CurHeart = PlayerPrefs.GetFloat(esmNPC);
        DasbandHeart = PlayerPrefs.GetFloat("DastbandHeart");

        if (PlayerPrefs.GetInt("Angela Gift Ezd") == 1 || PlayerPrefs.GetInt("Anna Gift Ezd") == 1)
        {
            Ring.SetActive(false);
        }
    }

    public void GiveIt()
    {
        if (tedad >= 1)
        {
            tedad--;
            PlayerPrefs.SetInt(esm, tedad);

            // Heart is capped at 1: with 0.8 stored, a gift worth 0.2 and a bonus of 0.1, the sum
            // 1.1 is saved as 1.
            CurHeart = CurHeart + Heart + DasbandHeart;
            if (CurHeart > 1)
            {
                CurHeart = 1;
            }

            PlayerPrefs.SetFloat(esmNPC, CurHeart);
            BTN.SetActive(false);
            MENU.SetActive(false);

            Partcle[AddPartcl].SetActive(true);

            DialogBox.SetActive(true);

            // Records today's day so that Start hides the button for the rest of the day.
            PlayerPrefs.SetInt(esmNPC + "Day", PlayerPrefs.GetInt("Day"));

            if (esm == "Ez Ring")
            {
                EzdvajKon();
            }
        }
    }

    public void EzdvajKon()
    {
        PlayerPrefs.SetInt(esmNPC + " Ezd", 1);
        Btns.SetActive(false);
        Fade.SetActive(true);
        StartCoroutine("wait");
    }

    /// <summary>
    /// Waits 4 seconds after Fade is shown, then turns the camera off and activates the two scene
    /// objects.
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSeconds(4);
        Camera.SetActive(false);
        Aroosi.SetActive(true);
        Aroos.SetActive(true);
    }
}
