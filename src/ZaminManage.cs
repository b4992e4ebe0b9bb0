/*
 * Each frame, sets all seven renderers to the ground sprite chosen by the "ZaminMiveKhor" pref.
 */
using UnityEngine;

public class ZaminManage : MonoBehaviour
{
    public SpriteRenderer[] Parts;
    public Sprite[] skin;
    public int index;
    void Update()
    {
        index = PlayerPrefs.GetInt("ZaminMiveKhor");

        // An index outside skin leaves the sprites unchanged. Parts must hold at least seven
        // renderers.
        for (int i = 0; i < skin.Length; i++)
        {
            if (i == index)
            {
                Parts[0].sprite = skin[i];
                Parts[1].sprite = skin[i];
                Parts[2].sprite = skin[i];
                Parts[3].sprite = skin[i];
                Parts[4].sprite = skin[i];
                Parts[5].sprite = skin[i];
                Parts[6].sprite = skin[i];
            }
        }
    }
}
