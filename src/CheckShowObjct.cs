using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Turns the tree's components off while it is off screen and back on when seen.
/// </summary>
public class CheckShowObjct : MonoBehaviour
{
    public GameObject[] ObjctHa;
    public GameObject root;
    // Start is called before the first frame update
    void Start()
    {
        // After half a second everything is switched off, unless the tree was seen by then;
        // OnBecameVisible re-enables trees that come into view later.
        StartCoroutine("FrstFals");
    }

    public void OnBecameInvisible()
    {
        root.GetComponent<TreeHealth>().enabled = false;
        root.GetComponent<Animator>().enabled = false;
        root.GetComponent<AudioSource>().enabled = false;
        root.GetComponent<BoxCollider2D>().enabled = false;
    }

    public void OnBecameVisible()
    {
        // A tree seen before the first half second is not switched off by FrstFals.
        StopCoroutine("FrstFals");
        root.GetComponent<TreeHealth>().enabled = true;
        root.GetComponent<Animator>().enabled = true;
        root.GetComponent<AudioSource>().enabled = true;
        root.GetComponent<BoxCollider2D>().enabled = true;
    }

    IEnumerator FrstFals()
    {
        yield return new WaitForSeconds(0.5f);
        root.GetComponent<TreeHealth>().enabled = false;
        root.GetComponent<Animator>().enabled = false;
        root.GetComponent<AudioSource>().enabled = false;
        root.GetComponent<BoxCollider2D>().enabled = false;
    }
}
