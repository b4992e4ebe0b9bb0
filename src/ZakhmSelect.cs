/*
 * A looping selector that shows one of zakhms at a time and saves the chosen index under the key
 * in save. SwapFrwrd and SwapBack step through the entries and wrap around at both ends. When menu
 * is set, the index counted from 1 is shown in Numbers.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZakhmSelect : MonoBehaviour {
    public GameObject[] zakhms;
    public int index;
    public Text Numbers;
    public int txtToShow;
    public bool menu;
    public string save;
    // Start is called before the first frame update
    void Start () {
        index = PlayerPrefs.GetInt (save);
    }

    // Update is called once per frame
    void Update () {
        if (menu) {
            txtToShow = index + 1;
            Numbers.text = "" + txtToShow;
        }

        // Each frame, every entry is turned off and only the one at index is turned back on, so a
        // saved index past the array shows nothing.
        for (int i = 0; i < zakhms.Length; i++) {
            zakhms[i].SetActive (false);

            if (i == index) {
                zakhms[i].SetActive (true);

            }

        }

    }
    public void SwapFrwrd () {
        // With 4 entries, going forward from 3 wraps to 0, and going back from 0 wraps to 3.
        if (index < zakhms.Length - 1) {
            index++;
        } else {
            index = 0;
        }
        PlayerPrefs.SetInt (save, index);
    }
    public void SwapBack () {
        if (index > 0) {
            index--;
        } else {
            index = zakhms.Length - 1;
        }
        PlayerPrefs.SetInt (save, index);
    }
}
