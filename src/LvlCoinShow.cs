/*
 * Shows a coin reward of Adad plus four per saved level, refreshed every frame; Adad 10 at level 3
 * shows "+22".
 */
using UnityEngine;
using UnityEngine.UI;

public class LvlCoinShow : MonoBehaviour {

    Text coin;
    public int Adad;

    // Use this for initialization
    void Start ()
    {
        coin = GetComponent<Text>();
    }
    private void LateUpdate()
    {
        int lvl = PlayerPrefs.GetInt("level");

        coin.text = "+" + (Adad + lvl*4);
    }

}
