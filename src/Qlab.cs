/*
 * Shows the stored heart value as a whole number out of ten, so 0.67 becomes 6; "Kid Gift" is
 * raised to at least 6, and that value is saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class Qlab : MonoBehaviour
{
    public string Esm;
    private float qlb;

    // Use this for initialization
    void Start()
    {
        qlb = PlayerPrefs.GetFloat(Esm) * 10;
        qlb = (int)qlb;
        if (Esm == "Kid Gift")
        {
            if (qlb < 6)
            { 
                qlb = 6;
                PlayerPrefs.SetFloat(Esm, 0.6f);
            }
        }
        GetComponent<Text>().text = "" + qlb;
    }
}
