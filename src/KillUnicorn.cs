/*
 * Hides the unicorn and shows the game-over screen when the player enters this trigger. Revive
 * undoes this and turns this object's edge collider off for one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KillUnicorn : MonoBehaviour
{
    public GameObject Unicorn;
    public GameObject GameOver;
    GameObject UniPartcl;

    private void Start()
    {
        // Caches the unicorn's child at index 1. It is detached on death so it stays active while
        // the unicorn is hidden, and Revive reattaches it.
        UniPartcl = Unicorn.transform.GetChild(1).gameObject;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            UniPartcl.transform.parent = null;
            Unicorn.SetActive(false);
            GameOver.SetActive(true);
        }
    }

    public void Revive()
    {
        // The collider stays off while sabr waits, so the revived unicorn, placed at x 0 and sent
        // upward at 70, is not killed again at once.
        GetComponent<EdgeCollider2D>().enabled = false;

        UniPartcl.transform.SetParent(Unicorn.transform);

        Unicorn.SetActive(true);
        GameOver.SetActive(false);

        Unicorn.transform.position =new Vector3(0, Unicorn.transform.position.y, Unicorn.transform.position.z);

        Rigidbody2D rb = Unicorn.GetComponent<Rigidbody2D>();

        if (rb != null)
        {
            Vector2 temp = rb.velocity;
            temp.y = 70;
            rb.velocity = temp;
        }

        // Started by name, so renaming sabr breaks this call.
        StartCoroutine("sabr");
    }
    IEnumerator sabr()
    {
        yield return new WaitForSeconds(1);
        GetComponent<EdgeCollider2D>().enabled = true;
    }
}
