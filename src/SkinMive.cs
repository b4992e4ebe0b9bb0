/*
 * Each frame, applies the skin index saved under "MiveKhorSkin" to eight renderers. Parts 0 gets
 * sar, parts 1 and 2 get dahan, part 3 gets badan, parts 4 and 5 get pa, and parts 6 and 7 get
 * pelk.
 */
using UnityEngine;

public class SkinMive : MonoBehaviour
{
    public SpriteRenderer[] Parts;
    public Sprite[] sar;
    public Sprite[] badan;
    public Sprite[] dahan;
    public Sprite[] pa;
    public Sprite[] pelk;
    public int index;

 
    void Update()
    {
        index = PlayerPrefs.GetInt("MiveKhorSkin");

        // The loop runs over sar, so an index outside that range leaves the sprites unchanged. The
        // other arrays must be at least as long as sar.
        for (int i = 0; i < sar.Length; i++)
        {
            if (i == index)
            {
                Parts[0].sprite = sar[i];
                Parts[1].sprite = dahan[i];
                Parts[2].sprite = dahan[i];
                Parts[3].sprite = badan[i];
                Parts[4].sprite = pa[i];
                Parts[5].sprite = pa[i];
                Parts[6].sprite = pelk[i];
                Parts[7].sprite = pelk[i];
            }
        }
    }
}
