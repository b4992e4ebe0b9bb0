/*
 * Each frame reads the saved MiveKhorCustom index, which the shop's select method writes, and puts
 * the sprite at that position onto Part.
 */
using UnityEngine;
using UnityEngine.UI;

public class MangeCustomMive : MonoBehaviour
{
    public SpriteRenderer Part;
    public Sprite[] Custom;
    public int index;

    void Start()
    {
        index = PlayerPrefs.GetInt("MiveKhorCustom");
    }

    void Update()
    {
        index = PlayerPrefs.GetInt("MiveKhorCustom");

        for (int i = 0; i < Custom.Length; i++)
        {
            // An out-of-range saved index matches no i, so the current sprite stays.
            if (i == index)
            {
                Part.sprite = Custom[i];
            }
        }
    }
}
