/*
 * Keeps a saved option index for one character part under the PlayerPrefs key in save, and each
 * frame puts the sprite at that index on Part. With Zinmenu set, the sprite is also shown on a
 * menu Image, which shows none at index 0. Otherwise, in menu mode, a one-based number is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeThings : MonoBehaviour
{
    public SpriteRenderer Part;
    public Sprite[] options;
    public int index;
    public Text Numbers;
    public int txtToShow;
    public bool menu;
    public string save;
    public bool Zinmenu;
    public Image ZinSpriteMenu;
    public Sprite none;
    void Start()
    {
        // A missing key reads as 0, so the first option is used.
        index = PlayerPrefs.GetInt(save);
    }
    void Update()
    {
        if(menu == true)
        {
            txtToShow = index + 1;
            if (Zinmenu == false)
            {
                Numbers.text = txtToShow + "";
            }
        }
       
        // Only the entry matching index is applied, so an index outside options leaves the sprite
        // as it was.
        for (int i = 0; i < options.Length; i++)
        {
            if (i == index)
            {
                Part.sprite = options[i];
                if (Zinmenu == true)
                {
                    ZinSpriteMenu.sprite = options[i];
                    if (index == 0)
                    {
                        ZinSpriteMenu.sprite = none;
                    }
                }
            }
        }
    }
    public void SwapFrwrd()
    {
        // With 3 options, forward from index 2 wraps to 0.
        if (index < options.Length - 1)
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
            // Back from 0 wraps to the last option.
            index = options.Length - 1;
        }
        PlayerPrefs.SetInt(save, index);
    }
    public void Select(int optionIndex)
    {
        // No range check is made here, and the index is saved as given.
        index = optionIndex;
        PlayerPrefs.SetInt(save, index);
    }
}
