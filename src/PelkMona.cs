/*
 * Blinks by swapping chshm for Pelkk for 0.1 seconds after a random wait of 0.5 to 5 seconds, then
 * restarts the coroutine by name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

public class PelkMona : MonoBehaviour
{
    public GameObject Pelkk;
    public GameObject chshm;
    float timeToPelk;
    public bool Khab;
    void Start()
    {
        StartCoroutine("pelkZdn");
    }

    public IEnumerator pelkZdn()
    {
        timeToPelk = Random.Range(0.5f, 5f);

        yield return new WaitForSeconds(timeToPelk);
        chshm.SetActive(false);
        Pelkk.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        Pelkk.SetActive(false);
        chshm.SetActive(true);
        // If Khab is set by the end of a blink, Pelkk stays shown and the loop stops.
        if (Khab)
        {
            chshm.SetActive(false);
            Pelkk.SetActive(true);
        }
        if (!Khab)
        {
            StartCoroutine("pelkZdn");
        }
    }
}
