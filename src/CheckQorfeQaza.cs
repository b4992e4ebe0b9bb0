/*
 * Shows the stored count whose key is this object's name, and hides the object once the count
 * drops below 1. The check runs after each frame's Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckQorfeQaza : MonoBehaviour
{
    public Text txt;
    private string esmesh;
    void Start()
    {
        esmesh = gameObject.name;
    }

    void LateUpdate()
    {
        int tedad = PlayerPrefs.GetInt(esmesh);
        txt.text = "" + tedad;
        if (tedad < 1)
        { gameObject.SetActive(false); }
    }
}
