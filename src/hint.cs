/*
 * Shows Txt only on day 0 and only the first time this object starts. The object's name is saved
 * as a flag, so later starts destroy the object instead.
 */
using UnityEngine;

public class hint : MonoBehaviour
{
    public GameObject Txt;
    void Start()
    {
        if(PlayerPrefs.GetInt("Day") == 0 && PlayerPrefs.GetInt(this.gameObject.name) == 0)
        {
            Txt.SetActive(true);
            PlayerPrefs.SetInt(this.gameObject.name, 1);
        }
        else
        {
            Destroy(this.gameObject);
        }
    }
}
