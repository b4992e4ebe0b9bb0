/*
 * Colours Kola and shal from the Rang palette and moves dor onto the matching button, restoring
 * the saved choice at start.
 */
using UnityEngine;

public class SnowManColor : MonoBehaviour
{
    public SpriteRenderer Kola, shal;
    public Color[] Rang;

    public GameObject dor;
    public Transform[] Btns;
    void Start()
    {

       // A missing key reads as 0, so the first colour is the default. Rang and Btns must share
       // one order and both hold more than colorIndex entries.
       int colorIndex = PlayerPrefs.GetInt("SnowManColor");
        Kola.color = Rang[colorIndex];
        shal.color = Rang[colorIndex];
        dor.transform.position = Btns[colorIndex].position;
    }

    public void SelectColor(int Adad)
    {
        Kola.color = Rang[Adad];
        shal.color = Rang[Adad];
        dor.transform.position = Btns[Adad].position;
        // The choice is saved only here, so Start restores the last colour picked with
        // SelectColor.
        PlayerPrefs.SetInt("SnowManColor", Adad);
    }


}
