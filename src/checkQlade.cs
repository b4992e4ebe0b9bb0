/*
 * Hides the ad button on every frame once the stored value reaches 1.
 */
using UnityEngine;

public class checkQlade : MonoBehaviour
{
    public GameObject BtnAd;
    public string esm;
    void LateUpdate()
    {
        if (PlayerPrefs.GetFloat(esm) >= 1)
        {
            BtnAd.SetActive(false);
        }
    }

}
