/*
 * Kills the unicorn when the player lands on this object: it hides the unicorn, plays a death
 * effect and shows the game-over screen after 2.5 s. It also pops "Cow"-tagged objects that hit
 * it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SikhUnicorn : MonoBehaviour
{
    public GameObject Unicorn;
    public GameObject GameOver;
    public GameObject DeadPartcl;
    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.relativeVelocity.y <= 0 && coll.gameObject.tag == "Player")
        {
            // Detaching the child at index 1 keeps it active after the unicorn is hidden.
            Unicorn.transform.GetChild(1).gameObject.transform.parent = null;
            Unicorn.SetActive(false);
            Instantiate(DeadPartcl, transform.position, Quaternion.identity);
            StartCoroutine("WaitDead");
        }
        // Uses the same "Cow" handling as Platform.
        if (coll.relativeVelocity.y <= -0.1 && coll.gameObject.tag == "Cow")
        {
            coll.gameObject.GetComponent<badkonak>().Des();
        }

    }
    IEnumerator WaitDead()
    {
        yield return new WaitForSeconds(2.5f);
        GameOver.SetActive(true);
    }
}
