/*
 * Handles level choice stored in the "Level Unicorn" pref. With biron set, the instance shows only
 * the saved level's Marhle and Sky objects. Without it, the instance acts as a level button: it
 * moves Doresh onto itself when it is the saved level, and it unlocks once the saved "Badkonak"
 * count reaches BadNeed.
 */
using UnityEngine;
using UnityEngine.UI;

public class LvlSelectUni : MonoBehaviour
{
    public GameObject[] Marhle;
    public GameObject[] Sky;

    public int AddMarhle;
    public int BadNeed;
    public GameObject Doresh;
    public GameObject BadLock;

    public bool biron;
    // Start is called before the first frame update
    void Start()
    {
        if (biron == true)
        {
            // A missing key reads as 0, so the first level shows. The saved index must fit both
            // arrays, which are walked together, so Sky must be at least as long as Marhle.
            AddMarhle = PlayerPrefs.GetInt("Level Unicorn");
            for (int i = 0; i < Marhle.Length; i++)
            {

                Marhle[i].SetActive(false);
                Sky[i].SetActive(false);

            }
            Marhle[AddMarhle].SetActive(true);
            Sky[AddMarhle].SetActive(true);
        }
        else
        {
            if (PlayerPrefs.GetInt("Level Unicorn") == AddMarhle)
            {
                Doresh.transform.position = this.transform.position;
            }

            if (PlayerPrefs.GetInt("Badkonak") >= BadNeed)
            {
                GetComponent<Button>().interactable = true;
                BadLock.SetActive(false);

            }
        }
    }

    public void Select()
    {
        for(int i=0;i<Marhle.Length;i++)
        {
          
          Marhle[i].SetActive(false);
          Sky[i].SetActive(false);

        }
        Marhle[AddMarhle].SetActive(true);
        Sky[AddMarhle].SetActive(true);
        Doresh.transform.position = this.transform.position;
        // The biron instance and the other buttons read this saved value in their next Start.
        PlayerPrefs.SetInt("Level Unicorn", AddMarhle);

    }
}
