/*
 * Applies a saved color choice to a set of sprite parts. Start loads index from PlayerPrefs under
 * the key in save, and SelectColor changes and saves it. Every frame, Update paints colors[index]
 * on the first three parts, or on eight parts when badan is set. In the menu it also copies the
 * first part's color to gerdi.
 */
using UnityEngine;
using UnityEngine.UI;

public class HorseColor : MonoBehaviour
{
    public SpriteRenderer[] OtherPart;
    public Color[] colors;
    public int index;
    public Image gerdi;
    public bool badan;
    public bool menu;
    public string save;
    void Start()
    {
        index = PlayerPrefs.GetInt(save);
        
    }

    // Update is called once per frame
    void Update()
    {
        if(menu)
        {
            // The copy happens before the paint loops, so gerdi shows the color from the previous
            // frame.
            gerdi.color = OtherPart[0].color;
        }
        if (!badan)
        {
            // Only i == index matches, so an index outside colors leaves the parts unchanged. With
            // four colors, for example, index 2 paints colors[2].
            for (int i = 0; i < colors.Length; i++)
            {
                if (i == index)
                {
                    OtherPart[0].color = colors[i];
                    OtherPart[1].color = colors[i];
                    OtherPart[2].color = colors[i];
                }
            }
        }
        if (badan)
        {
            for (int i = 0; i < colors.Length; i++)
            {
                if (i == index)
                {
                    OtherPart[0].color = colors[i];
                    OtherPart[1].color = colors[i];
                    OtherPart[2].color = colors[i];
                    OtherPart[3].color = colors[i];
                    OtherPart[4].color = colors[i];
                    OtherPart[5].color = colors[i];
                    OtherPart[6].color = colors[i];
                    OtherPart[7].color = colors[i];
                }
            }
        }
    }


    public void SelectColor(int colorIndex)
    {
        index = colorIndex;
        PlayerPrefs.SetInt(save, index);
    }
}
