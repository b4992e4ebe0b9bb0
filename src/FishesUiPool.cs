/*
 * Fills the fish pool panel each time it is enabled. It shows the pending egg count and, for each
 * species index, how many eggs, babies and adults FishManager holds. The icon of any stage with
 * none is blacked out. Counts are read only on enable, so they do not change while the panel stays
 * open.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
public class FishesUiPool : MonoBehaviour
{
    public FishManager fishManager;
    public Text[] eggs;
    public Text[] babies;
    public Text[] adults;

    public Image[] eggsSprite;
    public Image[] babiesSprite;
    public Image[] adultSprite;

    public Color[] eggColors;
    public Text newEggs;
    

    void OnEnable()
    {
        newEggs.text = "x" + PlayerPrefs.GetInt("NewFishEggs");

        // Each text array index is a species id; the matching Image and colour arrays must be at
        // least as long.
        for (int i = 0; i < eggs.Length; i++)
        {
            int eggCount = fishManager.Eggs.Count(egg => egg.EggId == i);
            eggs[i].text = "x" + eggCount;
            if (eggCount == 0)
            {
                eggsSprite[i].color = Color.black;
            }
            else
            {
                // Eggs take a per-species colour, while babies and adults below use plain white.
                eggsSprite[i].color = eggColors[i];
            }
        }
        for (int i = 0; i < babies.Length; i++)
        {
            int babyCount = fishManager.Fishes.Count(fish => fish.FishId == i);
            babies[i].text = "x" + babyCount;
            if (babyCount == 0)
            {
                babiesSprite[i].color = Color.black;
            }
            else
            {
                babiesSprite[i].color = Color.white;
            }
        }
        for (int i = 0; i < adults.Length; i++)
        {
            int adultCount = fishManager.AdultFishes.Count(fish => fish == i);
            adults[i].text = "x" + adultCount;
            if (adultCount == 0)
            {
                adultSprite[i].color = Color.black;
            }
            else
            {
                adultSprite[i].color = Color.white;
            }
        }

    }
}
