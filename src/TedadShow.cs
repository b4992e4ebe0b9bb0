/*
 * Shows the count saved under roh, refreshed every frame after Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class TedadShow : MonoBehaviour {

    Text txt;
    int roh;
	// Use this for initialization
	void Start()
    {
        txt = GetComponent<Text>();
	}

    private void LateUpdate()
    {
        roh = PlayerPrefs.GetInt("roh");
        txt.text = "" + roh;
    }
}
