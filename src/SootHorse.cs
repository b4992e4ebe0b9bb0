/*
 * Brings the horse to the player while Black is shown, playing Sot and then Asb, each at a random
 * pitch between 0.9 and 1.1. The button is shown at start only if the PlayerPrefs int under the
 * key Esm is 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SootHorse : MonoBehaviour
{
    public GameObject Horse,Black,Btn;
    public Transform Plyr;
    public AudioSource Sot, Asb;
    public string Esm;

    private void Start()
    {
        if(PlayerPrefs.GetInt(Esm) == 1)
        {
            Btn.SetActive(true);
        }
    }
    public void Soot()
    {
        Sot.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
        Sot.Play();
        Black.SetActive(true);
        StartCoroutine("Wait");
    }
     /// <summary>
     /// The horse moves at 0.35 s, Asb plays at 0.65 s, and Black hides about 1.1 s after Soot.
     /// </summary>
     IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.35f);
        Horse.transform.position = new Vector3(Plyr.position.x, Plyr.position.y, Horse.transform.position.z);
        yield return new WaitForSeconds(0.3f);
        Asb.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
        Asb.Play();
        yield return new WaitForSeconds(0.45f);
        Black.SetActive(false);

    }

}
