/*
 * Shows an indicator object and particles while a saved DoubleSecends count is above zero. The
 * count drops by one each second and each new value is written back to PlayerPrefs, so a later
 * Start resumes from what is left.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Double : MonoBehaviour
{
    public GameObject GetItem;
    public GameObject Partcl;
    // Start is called before the first frame update
    void Start()
    {
        if(PlayerPrefs.GetInt("DoubleSecends") > 0)
        {
            Shorokon();
        }
    }
    public void Shorokon()
    {
        GetItem.SetActive(true);
        Partcl.SetActive(true);
        StartCoroutine("doubletime");
    }
    IEnumerator doubletime()
    {
        yield return new WaitForSeconds(1);
        int secondsLeft = PlayerPrefs.GetInt("DoubleSecends");
        secondsLeft--;
        PlayerPrefs.SetInt("DoubleSecends", secondsLeft);
        // A starting count of 3 ends after three ticks, when it reaches 0 and both objects are
        // hidden.
        if(secondsLeft > 0)
        {
            StartCoroutine("doubletime");
        }
        else
        {
            GetItem.SetActive(false);
            Partcl.SetActive(false);
        }
    }
}
