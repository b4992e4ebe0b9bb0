/*
 * Each frame, reads the hour from the scene's Clock and shows either the day or the night window
 * objects. Night runs from 20 up to 6.
 */
using UnityEngine;

public class windowDayNight : MonoBehaviour
{
 public GameObject[] WindowDay;
 public GameObject[] WindowNight;
 public GameObject[] noor;
 private Clock saat;
 public Color Ornge;
 public bool inside;
 // Start is called before the first frame update
    void Start()
    {
        saat = FindObjectOfType<Clock>();
    }

    // Update is called once per frame
    void Update()
    {
        // From 18 up to 20, and only when inside is set, just the noor sprites are tinted Ornge;
        // the window objects keep whatever state they last had.
        if (saat.hours >= 18 && saat.hours <20&& inside)
        {
			 for (int i = 0; i < noor.Length; i++)
            {
                noor[i].GetComponent<SpriteRenderer>().color=Ornge;
            }
        }
		else if ((saat.hours >= 20 && saat.hours < 24) || (saat.hours >= 0 && saat.hours < 6))
        {
            // Noorha khamoosh shavad
            for (int i = 0; i < WindowDay.Length; i++)
            {
                WindowDay[i].SetActive(false);
            }

            // Noorha roshan shavad
            for (int i = 0; i < WindowNight.Length; i++)
            {
                WindowNight[i].SetActive(true);
            }
        }
        else
        {
            // Reached from 6 up to 18, and from 18 up to 20 when inside is false; e.g. hour 19
            // with inside false shows the day windows.
            for (int i = 0; i < WindowDay.Length; i++)
            {
                WindowDay[i].SetActive(true);
            }

            for (int i = 0; i < WindowNight.Length; i++)
            {
                WindowNight[i].SetActive(false);
            }
        }
    }
	
}
