/*
 * Shows the coin price of a game and, if the saved "Coin" balance covers it, charges the price and
 * swaps the menu for the spawners.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayMiveKhor : MonoBehaviour
{
    public GameObject Menu;
    public GameObject Spawns;
    int seke;
    public Text txt;
    public int PolLazm;
    // Update is called once per frame
    void LateUpdate()
    {
        // seke is refreshed here every frame, and PlayGame relies on this value.
        seke = PlayerPrefs.GetInt("Coin");
        txt.text = seke + "/" + PolLazm;
        if ( seke  >= PolLazm)
        {
            txt.color = Color.white;
        }
        else
        {
            txt.color = Color.red;
        }

    }

    public void PlayGame()
    {
        if (seke >= PolLazm)
        {
            // For example, 30 coins with PolLazm 20 leaves 10 saved.
            seke = seke - PolLazm;
            PlayerPrefs.SetInt("Coin", seke);
            Menu.SetActive(false);
            Spawns.SetActive(true);
        }
    }
}
