/*
 * Picks a food for CookingTech, which cooks one, two or three at a time by its Dota and Seta
 * flags. LateUpdate shows the stock of ItemName, and Select checks stock against the number of
 * slots, fills that many sprites, takes one from stock and starts cooking.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectCookTech : MonoBehaviour
{
    public string ItemName;
    int tedad;
    public CookingTech CookCode;
    public int num;
    public Text txt;

    private void LateUpdate()
    {
        tedad = PlayerPrefs.GetInt(ItemName);
        txt.text = "" + tedad;
    }
    public void Select()
    {
        // Seta is tested before Dota, so with both set the three-slot rules apply.
        if (CookCode.Seta)
        {
            // Three in stock are needed to fill all three slots.
            if (tedad >= 3)
            {
                tedad=tedad-1;
                PlayerPrefs.SetInt(ItemName, tedad);

                CookCode.GoshtSprite.sprite = CookCode.GoshtHa[num];
                CookCode.GoshtSprite2.sprite = CookCode.GoshtHa[num];
                CookCode.GoshtSprite3.sprite = CookCode.GoshtHa[num];
                CookCode.adad = num;
                CookCode.StartCor();
            }
        }
        else if (CookCode.Dota)
        {
            // Two in stock are needed for the two-slot mode.
            if (tedad >= 2)
            {
                tedad=tedad-1;
                PlayerPrefs.SetInt(ItemName, tedad);

                CookCode.GoshtSprite.sprite = CookCode.GoshtHa[num];
                CookCode.GoshtSprite2.sprite = CookCode.GoshtHa[num];

                CookCode.adad = num;
                CookCode.StartCor();
            }
        }
        else if (tedad >= 1)
        {
            tedad=tedad-1;
            PlayerPrefs.SetInt(ItemName, tedad);

            CookCode.GoshtSprite.sprite = CookCode.GoshtHa[num];

            CookCode.adad = num;
            CookCode.StartCor();
        }
    }
}
