/*
 * Fills the bar image with the stored heart value, so a value of 0.45 fills 45%.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeartBar : MonoBehaviour
{
    private Image Bar;
    private float Heart;
    public string Esm;

    // Use this for initialization
    void Start()
    {
        Heart = PlayerPrefs.GetFloat(Esm);
        Bar = GetComponent<Image>();
        Bar.fillAmount = Heart;
    }
}
