/*
 * Loops a sound object: each cycle waits a random 9 to 23 whole seconds, shows it for 2 seconds at
 * a random pitch, then starts the next cycle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DogBreath : MonoBehaviour
{
    public GameObject zabon;
    public bool dead;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("timesh");
    }

    public IEnumerator timesh()
    {
        // dead is read only when a cycle begins, so setting it during the wait still lets that
        // cycle's show happen.
        if (!dead)
        {
            yield return new WaitForSeconds(Random.Range(9, 24));
            zabon.SetActive(true);
            zabon.GetComponent<AudioSource>().pitch = Random.Range(.8f, 1.1f);
            yield return new WaitForSeconds(2);
            zabon.SetActive(false);
            StartCoroutine("timesh");
        }
        else
        {
            zabon.SetActive(false);
        }
    }

    public void StopCor()
    {
        StopCoroutine("timesh");
    }
}
