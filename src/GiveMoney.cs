/*
 * Adds 30000 to the saved Coin total on each call.
 */
using UnityEngine;

public class GiveMoney : MonoBehaviour
{
    public void GiveMeYourMoney()
    {
        PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") + 30000);
    }
}
