/*
 * Waits timeToFade seconds, then fades the sprite's material alpha from 1 to about 0 in steps of
 * 0.05 every 0.05 seconds, roughly one second in all, and destroys the object 0.8 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class DesFade : MonoBehaviour
{
    private SpriteRenderer sprite;
    public float timeToFade;
    bool done;

    private void Start()
    {
        sprite = GetComponent<SpriteRenderer>();
    }
    void Update()
    {         
        if (timeToFade <= 0)
        {
            // done keeps the fade coroutine from starting again on later frames.
            if (done == false)
            {
                StartCoroutine("FadeOut");
                done = true;
            }
                  
        }
        else
        {
            timeToFade -= Time.deltaTime;
        }        
    }

    IEnumerator FadeOut()
    {
        for (float f = 1; f >= -0.05f; f -= 0.05f)
        {
            Color c = sprite.material.color;
            c.a = f;
            sprite.material.color = c;
            yield return new WaitForSeconds(0.05f);
        }
        yield return new WaitForSeconds(0.8f);
        Destroy(gameObject);
    }
}
