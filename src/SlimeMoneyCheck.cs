/*
 * Caches the saved Coin total in money and shows it; shops call checkMoney after spending to
 * refresh both.
 */
using UnityEngine;
using UnityEngine.UI;

public class SlimeMoneyCheck : MonoBehaviour {

    public Text moneyTXt;
    public int money;

	// Use this for initialization
	void Start ()
    {
        checkMoney();
	}

    public void checkMoney()
    {
        money = PlayerPrefs.GetInt("Coin");

        moneyTXt.text = "" + money;
    }

}
