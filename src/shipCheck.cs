/*
 * Activates the ship object for the saved Ship level: level n shows ship[n-1], and level 0 shows
 * none.
 */
using UnityEngine;

public class shipCheck : MonoBehaviour {

    public GameObject[] ship;

    int lvl;

	// Use this for initialization
	void Start ()
    {
        lvl = PlayerPrefs.GetInt("Ship");
        if(lvl > 0)
        {
            ship[lvl-1].SetActive(true);
        }
    }
	
}
