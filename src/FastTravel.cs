/*
 * Moves the player to a fixed target by spending one unit of the "roh" PlayerPrefs balance. Update
 * re-reads that balance every frame and colours its label white when it is at least 1, red
 * otherwise. Teleport relies on that cached value: it charges, moves the player, counts an
 * achievement use and runs a short black-screen coroutine with a sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class FastTravel : MonoBehaviour
{
    public Transform WhereGo;
    public GameObject Plyr;

    public GameObject safesiah;

    public GameObject telesafe;

    int roh;
    public Text rohTxt;

    public AudioSource seda;

    void Update()
    {
        roh = PlayerPrefs.GetInt("roh");
        if(roh >= 1)
        {
            rohTxt.color = Color.white;
        }
        else
        {
            rohTxt.color = Color.red;
        }
    }

    public void Teleport()
    {
        if(roh >= 1)
        {
            roh -= 1;
            PlayerPrefs.SetInt("roh",roh);
            StartCoroutine("BlckScreen");

            // The target's x and y are used, but z is always set to -1.
            Plyr.transform.position = new Vector3(WhereGo.position.x, WhereGo.position.y, -1);

            PlayerPrefs.SetInt("Teleport Achiv",PlayerPrefs.GetInt("Teleport Achiv")+1);
        }
    }

    IEnumerator BlckScreen()
    {
        safesiah.SetActive(true);
        seda.Play();
        // The black overlay stays up for 0.4 s before both overlays are hidden.
        yield return new WaitForSeconds(.4f);
        telesafe.SetActive(false);
        safesiah.SetActive(false);    
    }


}
