/*
 * Toggles whether the dog follows. Stopping is immediate, with a lower-pitched sound. Starting
 * plays a normal-pitch sound and sets follow after 0.4 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class sootHapo : MonoBehaviour
{
    public HapoFollow HapoCod;
    public AudioSource seda;
    public void soot()
    {
        // follow is read at call time, so a second tap before the delay ends starts another
        // delayed enable.
        if(HapoCod.follow)
        {
            HapoCod.follow = false;
            seda.pitch = 0.8f;
            seda.Play();
        }
        else
        {
            StartCoroutine("timeFlow");
            seda.pitch = 1;
            seda.Play();
        }
    }

    IEnumerator timeFlow()
    {
        yield return new WaitForSeconds(0.4f);
        HapoCod.follow = true;
    }
}
