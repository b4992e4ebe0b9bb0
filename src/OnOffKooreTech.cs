/*
 * Shows KoreOn while any of the four forge queues that ForgeTimeTech runs holds at least one item,
 * and KoreOff otherwise, checked every frame.
 */
using UnityEngine;

public class OnOffKooreTech : MonoBehaviour
{
    public GameObject KoreOff;
    public GameObject KoreOn;

    void LateUpdate()
    {
        if(PlayerPrefs.GetInt("tedad-zoqal-T") >=1 || PlayerPrefs.GetInt("tedad-ahn-T") >=1 || PlayerPrefs.GetInt("tedad-tala-T") >= 1 || PlayerPrefs.GetInt("Tedad-Irad-T") >= 1)
        {
            KoreOn.SetActive(true);
            KoreOff.SetActive(false);
        }
        else
        {
            KoreOn.SetActive(false);
            KoreOff.SetActive(true);
        }
    }
}
