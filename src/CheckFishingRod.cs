/*
 * On start, the saved Fishing Rod level picks both the rod sprite and its paired sprite, so each
 * array needs that index.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckFishingRod : MonoBehaviour
{
    public SpriteRenderer FishingRod;
    public SpriteRenderer Gerish;
    public Sprite[] FishingRodUp;
    public Sprite[] GerdishUp;
    int Add;
    void Start()
    {
        Add = PlayerPrefs.GetInt("Fishing Rod");
        FishingRod.sprite = FishingRodUp[Add];
        Gerish.sprite = GerdishUp[Add];
    }
}
