/*
 * Picks a food to cook: LateUpdate shows the stock of ItemName every frame, and Select uses one
 * unit, sets the food sprite on Cooking and starts its coroutine.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectCook : MonoBehaviour
{
    public string ItemName;
    int tedad;
    public Cooking CookCode;
    public int num;
    public Text txt;


    private void LateUpdate()
    {
        tedad = PlayerPrefs.GetInt(ItemName);
        txt.text = "" + tedad;
    }
    public void Select()
    {
        // Relies on the count from the last LateUpdate.
        if (tedad >= 1)
        {
            tedad = tedad - 1;
            PlayerPrefs.SetInt(ItemName, tedad);

            // Food number 6 uses Cooking's second sprite slot; all others use the first.
            if (num == 6)
            {
                CookCode.GoshtSprite2.sprite = CookCode.GoshtHa[num];
            }
            else
            {
                CookCode.GoshtSprite.sprite = CookCode.GoshtHa[num];
            }
            CookCode.adad = num;
            CookCode.StartCor();
        }

    }
}
