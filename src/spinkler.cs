/*
 * Every LateUpdate, once the PlayerPrefs flag under Name equals 1, shows both sprinkler objects
 * and hides both matching ground objects. Nothing is undone if the flag is later cleared.
 */
using UnityEngine;

public class spinkler : MonoBehaviour
{
    public GameObject[] Spinkler;

    public GameObject[] Zaminesh;
    public string Name;

    void LateUpdate()
    {
        Spinkler1();
    }
    public void Spinkler1()
    {
        if(PlayerPrefs.GetInt(Name) == 1)
        {
            Spinkler[0].SetActive(true);
            Spinkler[1].SetActive(true);
            Zaminesh[0].SetActive(false);
            Zaminesh[1].SetActive(false);
        }
    }


}
