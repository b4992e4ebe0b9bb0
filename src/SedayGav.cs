/*
 * Plays one randomly chosen sound from seda at random intervals and keeps all the others muted.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SedayGav : MonoBehaviour
{
    public AudioSource[] seda;
    void Start()
    {
        StartCoroutine("playseda");
        for(int i = 0; i< seda.Length; i++)
        {
            seda[i].mute = true;
        }
    }

    IEnumerator playseda()
    {

        // The integer overload excludes its maximum, so the wait is 7 to 33 whole seconds.
        yield return new WaitForSeconds( Random.Range(7, 34));
        int adad = Random.Range(0, seda.Length);
        // The chosen source is unmuted, given a pitch from 0.7 to 1.3, played, and muted again
        // after two seconds before the loop restarts.
        seda[adad].mute = false;
        seda[adad].pitch = Random.Range(0.7f, 1.3f);
        seda[adad].Play();
        yield return new WaitForSeconds(2);
        seda[adad].mute = true;
        StartCoroutine("playseda");
    }
}
