/*
 * Tracks wool on one sheep across days using PlayerPrefs keys prefixed with the sheep's name.
 * Shearing with PashmZani sets "pashmesh" to 1. Then each day whose feeder was filled the day
 * before adds to "Pashm Day", and after 4 such days Start clears both keys so the wool shows
 * again. A sheared sheep starts with Pashm hidden and Pashmed set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SheepHarvst : MonoBehaviour
{
    public GameObject PashmPrfb;
    public GameObject Pashm;
    public bool Pashmed;
    private MilkBtn milkbtnCod;
    public GameObject yonje;

    private void Start(){
        milkbtnCod = FindObjectOfType<MilkBtn>();

        // A day counts if the linked feeder was filled the previous day and this sheep has not
        // been counted yet today.
        if(PlayerPrefs.GetInt(yonje.gameObject.name + "feed day") + 1 == PlayerPrefs.GetInt("Day") &&
        PlayerPrefs.GetInt(gameObject.name + "Hesab Shode") < PlayerPrefs.GetInt("Day")){
            if(PlayerPrefs.GetInt(gameObject.name + "pashmesh") == 1){
                // Recording today in "Hesab Shode" stops a reload on the same day from counting it
                // twice; an unsheared sheep records nothing.
                PlayerPrefs.SetInt(gameObject.name + "Hesab Shode", PlayerPrefs.GetInt("Day"));
                PlayerPrefs.SetInt(gameObject.name + "Pashm Day", PlayerPrefs.GetInt(gameObject.name + "Pashm Day")+1);
            }
        }
        // Example: sheared on day 3 and fed on days 3 to 6, the sheep is counted on days 4 to 7.
        // On day 7 the count reaches 4 and the wool returns in that same load.
        if(PlayerPrefs.GetInt(gameObject.name + "Pashm Day") >= 4){
            PlayerPrefs.SetInt(gameObject.name + "pashmesh", 0);
            PlayerPrefs.SetInt(gameObject.name + "Pashm Day", 0);
        }

        if(PlayerPrefs.GetInt(gameObject.name + "pashmesh") == 1){
            Pashm.SetActive(false);
            Pashmed = true;
        }
    }
    public void PashmZani(){
        if(Pashmed == false){

            StartCoroutine("timetowait");
            // Hides the button of the MilkBtn found in Start, so a MilkBtn must exist in the
            // scene.
            milkbtnCod.btn.SetActive(false);
            Instantiate(PashmPrfb, transform.position, Quaternion.identity);
            Pashmed = true;
            Pashm.SetActive(false);
            PlayerPrefs.SetInt(gameObject.name + "pashmesh", 1);
            PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp")+8);
        }
    }

    /// <summary>
    /// Stops RandomMove for 2 seconds, then sets its speed to 3 whatever it was before.
    /// </summary>
    IEnumerator timetowait(){
        GetComponent<RandomMove>().speed = 0;
        yield return new WaitForSeconds(2f);
        GetComponent<RandomMove>().speed = 3;
    }
}
