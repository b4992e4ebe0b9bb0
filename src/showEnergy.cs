/*
 * Every frame shows the saved "CurEnergy" value. The text and this object's Image turn white when
 * at least 1 remains and red otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class showEnergy : MonoBehaviour
{
    public Text txt;
    float curenergy;

    Image img;

    void Start()
    {
        img = GetComponent<Image>();
    }

    void Update()
    {
        curenergy = PlayerPrefs.GetFloat("CurEnergy");
        txt.text = curenergy + "";

        if (curenergy >= 1) {

            txt.color = Color.white;
            img.color = Color.white;
        } else {
            txt.color = Color.red;
            img.color = Color.red;
        }
    }
}
