/*
 * Each method opens a store page for the game through Application.OpenURL, the last through a
 * store URI scheme.
 */
using UnityEngine;

public class stars : MonoBehaviour {

    public void myket()
    {
        Application.OpenURL("https://myket.ir/app/com.example.gameapp");
    }
    public void iranapps()
    {
        Application.OpenURL("http://iranapps.ir/app/com.example.gameapp");
    }
    public void markets()
    {
        Application.OpenURL("market://details?id=com.example.treasuregame");
    }
}
