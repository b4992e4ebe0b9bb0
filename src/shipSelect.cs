/*
 * One entry in the ship loading UI. Select trades itemNeed of ItemName plus 5 "choob" for money
 * added to the shipItems total and one filled slot. Update keeps both counts current and shows red
 * when either is short.
 */
using UnityEngine;
using UnityEngine.UI;

public class shipSelect : MonoBehaviour
{
    public string ItemName;
    private int itemNum;
    private int woodNum;
    public int itemNeed;
    public int money;
    public shipItems shipMan;
    public Text itemTxt;
    public Text woodTxt;
    public Text priceTxt;


    // Start is called before the first frame update
    void Start()
    {
        checkItems();
        itemTxt.text = ""+itemNeed;
        int shipLvl = PlayerPrefs.GetInt("Ship");
        // The price rises by 50 per "Ship" level above 1. A base of 100 at level 3 becomes 100 +
        // 150 - 50 = 200.
        money += shipLvl * 50-50;
        priceTxt.text = "" + money;
    }

    public void Select()
    {
        // The trade is refused once invCorrent reaches maxInv. Counts, money and filled slots are
        // saved at once, so shipItems.Start restores them after a reload.
        if(itemNum >= itemNeed && woodNum >= 5 && shipMan.invCorrent < shipMan.maxInv)
        {
            itemNum -= itemNeed;
            woodNum -= 5;
            PlayerPrefs.SetInt(ItemName, itemNum);
            PlayerPrefs.SetInt("choob", woodNum);
            checkItems();
            shipMan.invCorrent += 1;
            shipMan.Money += money;
            PlayerPrefs.SetInt("shipMoneySave", shipMan.Money);
            PlayerPrefs.SetInt("shipInven", shipMan.invCorrent);
            shipMan.UpdateCoin();
            shipMan.setTiks();
        }
    }

    private void Update()
    {
        woodNum = PlayerPrefs.GetInt("choob");
        itemNum = PlayerPrefs.GetInt(ItemName);
        if(itemNum < itemNeed)
        {
            itemTxt.color = Color.red;
        }
        else
        {
            itemTxt.color = Color.white;
        }

        if(woodNum < 5)
        {
            woodTxt.color = Color.red;
        }
        else
        {
            woodTxt.color = Color.white;
        }
    }

    private void checkItems()
    {
        itemNum = PlayerPrefs.GetInt(ItemName);
        woodNum = PlayerPrefs.GetInt("choob");
    }

}
