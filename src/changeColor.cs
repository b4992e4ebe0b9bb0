/*
 * Keeps a saved color index for one part under the PlayerPrefs key in save and applies the color
 * at that index to part each frame. With badan set, the same color also goes to the first five
 * OtherPart renderers. In menu mode an Image mirrors part's color. SwapFrwrd and SwapBack wrap
 * around the colors array, Select sets the index directly, and each of them saves the index at
 * once.
 */
using UnityEngine;
using UnityEngine.UI;

public class changeColor : MonoBehaviour
{
    public SpriteRenderer part;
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
    void Update()
    {
        if(menu == true)
        {
            // This reads part's color before the loops below update it, so the Image shows a new
            // color one frame later.
            gerdi.color = part.color;
        }
        if(badan == false)
        {
            for (int i = 0; i < colors.Length; i++)
            {
                if (i == index)
                {
                    part.color = colors[i];
                }
            }
        }
        if(badan == true)
        {
            for (int i = 0; i < colors.Length; i++)
            {
                if (i == index)
                {
                    part.color = colors[i];
                    // With badan set, OtherPart must hold at least five renderers.
                    OtherPart[0].color = colors[i];
                    OtherPart[1].color = colors[i];
                    OtherPart[2].color = colors[i];
                    OtherPart[3].color = colors[i];
                    OtherPart[4].color = colors[i];
                }
            }
        }
       
    }
    public void SwapFrwrd()
    {
        // With 4 colors, forward from index 3 wraps to 0.
        if (index < colors.Length - 1)
        {
            index++;
        }
        else
        {
            index = 0;
        }
        PlayerPrefs.SetInt(save, index);
    }

    public void SwapBack()
    {
        if (index > 0)
        {
            index--;
        }
        else
        {
            // Back from 0 wraps to the last color.
            index = colors.Length - 1;
        }
        PlayerPrefs.SetInt(save, index);
    }
    public void Select(int colorIndex)
    {
        // No range check is made; an index with no matching color leaves the part's color
        // unchanged.
        index = colorIndex;
        PlayerPrefs.SetInt(save, index);
    }
}
