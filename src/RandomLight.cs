/*
 * Makes a sprite flicker. A coroutine waits a random 0 to 2 seconds, shows Sprite, waits again,
 * shows Sprite2, then starts itself again, so the swapping goes on while the object is active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RandomLight : MonoBehaviour
{
    SpriteRenderer Rndrer;
    public Sprite Sprite;
    public Sprite Sprite2;
    void Start()
    {
        Rndrer = GetComponent<SpriteRenderer>();
        StartCoroutine ("LightsOn");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    IEnumerator LightsOn()
    {
        yield return new WaitForSeconds(Random.Range(0.0f, 2.0f));
        Rndrer.sprite = Sprite;
        yield return new WaitForSeconds(Random.Range(0.0f, 2.0f));
        Rndrer.sprite = Sprite2;
        // The next run starts just as this one ends, so only one copy of the loop runs at a time.
        StartCoroutine ("LightsOn");
    }
}
