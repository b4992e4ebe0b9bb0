/*
 * Plays this object's AudioSource at random times. The coroutine waits 9 to 34 seconds, unmutes,
 * plays at a random pitch from 0.8 to 1.4, mutes after 2 seconds and starts itself again. StopCor
 * stops it by name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class sedaHeyvonat : MonoBehaviour
{
    AudioSource Seda;
    public bool dead;
    // Start is called before the first frame update
    void Start()
    {
        Seda = GetComponent<AudioSource>();
        Seda.mute = true;
        StartCoroutine("randomPlay");
    }
    public IEnumerator randomPlay()
    {
        // The dead flag is checked only when a cycle begins, so a cycle already waiting still
        // plays once.
        if (dead == false)
        {
            yield return new WaitForSeconds(Random.Range(9f, 34f));
            Seda.mute = false;
            Seda.pitch = Random.Range(0.8f, 1.4f);
            Seda.Play();
            // The source is muted again after 2 seconds, so a longer clip goes silent while it
            // keeps playing.
            yield return new WaitForSeconds(2f);
            Seda.mute = true;
            StartCoroutine("randomPlay");
        }
    }
    public void StopCor()
    {
        StopCoroutine("randomPlay");
    }
}
