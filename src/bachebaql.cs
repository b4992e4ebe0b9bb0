/*
 * Shows the kid's bed object when the saved "Kid" flag is 1.
 */
using UnityEngine;

public class bachebaql : MonoBehaviour
{
    public GameObject bachetkht;
    private int kid;

    void Start()
    {
        kid = PlayerPrefs.GetInt("Kid");
        if (kid == 1)
        {
            bachetkht.SetActive(true);
        }
    }
}
