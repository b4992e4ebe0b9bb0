/*
 * Blinks by showing Pelkk for 0.1 seconds after a random wait of 0.5 to 5 seconds and restarting
 * the coroutine each time. Once Dead is true, the next run leaves Pelkk shown and stops. Shoro
 * hides Pelkk and starts the loop again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class pelk : MonoBehaviour
{
    public GameObject Pelkk;
    public float timeToPelk;

    public bool Dead;
    void Start()
    {
        StartCoroutine("pelkZdn");
    }

    public IEnumerator pelkZdn()
    {
        if (!Dead)
        {
            timeToPelk = Random.Range(0.5f, 5f);

            yield return new WaitForSeconds(timeToPelk);
            Pelkk.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            Pelkk.SetActive(false);
            StartCoroutine("pelkZdn");
        } else
        {
            Pelkk.SetActive(true);
        }
    }

    public void Shoro()
    {
        Pelkk.SetActive(false);
        StartCoroutine("pelkZdn");
    }
}
