/*
 * Each frame shows the seed count stored in PlayerPrefs under tedadName and, while the static
 * FarmThings.BazrName equals esm, places LightBack over this object. All instances share that one
 * static selection, and Bazr switches it.
 */
using UnityEngine;
using UnityEngine.UI;

public class BazrSelect : MonoBehaviour
{
    public string esm;
    public string tedadName;
    int TedadBazr;
    public Text BazrTxt;
    public GameObject LightBack;
    void LateUpdate()
    {
        // This is read again every frame, so the label follows changes made through PlayerPrefs
        // elsewhere; a missing key reads 0 and shows "x0".
        TedadBazr = PlayerPrefs.GetInt(tedadName);
        BazrTxt.text = "x" + TedadBazr;
        if (FarmThings.BazrName == esm)
        {
            LightBack.SetActive(true);
            LightBack.transform.position = this.gameObject.transform.position;
        }
    }
    public void Bazr()
    {
        // Pressing the selected entry again clears the selection to a fixed name, while pressing
        // any other entry moves the selection to it.
        if (FarmThings.BazrName == esm)
        {
            FarmThings.BazrName = "Bazr-Hichi";
            LightBack.SetActive(false);
        }
        else
        {
            FarmThings.BazrName = esm;
        }
    }
}
