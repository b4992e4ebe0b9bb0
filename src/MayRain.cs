/*
 * Decides once per in-game Day whether it rains. When it does, it turns on the rain animation and
 * particles and hides seda. The roll is saved in PlayerPrefs along with the day it was made, so
 * every scene load on the same Day reuses it.
 */
using UnityEngine;

public class MayRain : MonoBehaviour
{
    int ShansBaran;
    public bool Raining;

    public Animator Anim;
    public GameObject BaronPartcle;

    public GameObject seda;
    void Start()
    {
        if (PlayerPrefs.GetInt("RainDay") < PlayerPrefs.GetInt("Day"))
        {
            // The integer overload of Range excludes the maximum, so the roll is 1 to 5 and rain
            // (a roll of 4) has a one-in-five chance.
            ShansBaran = Random.Range(1, 6);
            PlayerPrefs.SetInt("RainChance", ShansBaran);
            PlayerPrefs.SetInt("RainDay", PlayerPrefs.GetInt("Day"));

            if (ShansBaran == 4)
            {
                Raining = true;
            }
            else
            {
                Raining = false;
            }
        }
        // This block also runs right after a fresh roll, because RainDay now equals Day. If
        // RainDay is greater than Day, neither block runs and Raining keeps its Inspector value.
        if (PlayerPrefs.GetInt("RainDay") == PlayerPrefs.GetInt("Day"))
        {

            ShansBaran = PlayerPrefs.GetInt("RainChance");
            if (ShansBaran == 4)
            {
                Raining = true;
            }
            else
            {
                Raining = false;
            }
        }
        if (Raining == true)
        {
            Anim.SetBool("baron", true);
            BaronPartcle.SetActive(true);
            seda.SetActive(false);
        }

    }


}
