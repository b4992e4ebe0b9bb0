/*
 * At Start, gives one creature its body-part sprites, using adad as a single index into every
 * sprite array. Each paired part (das1/das2, pa1/pa2) reads one shared array, so both sides match.
 * Every array used needs more than adad entries.
 */
using UnityEngine;

public class randomSkin : MonoBehaviour
{
    public SpriteRenderer sar;
    public SpriteRenderer badn;
    public SpriteRenderer das1;
    public SpriteRenderer das2;
    public SpriteRenderer pa1;
    public SpriteRenderer pa2;
    public SpriteRenderer Pelk;
    public Sprite[] SarS;
    public Sprite[] badnS;
    public Sprite[] das1S;
    public Sprite[] pa1S;
    public Sprite[] pelka;
    public Color[] Rangs;
    public int adad;
    public bool Chshm;
    public bool pelk;
    private void Start()
    {
        sar.sprite = SarS[adad];
        badn.sprite = badnS[adad];
        das1.sprite = das1S[adad];
        das2.sprite = das1S[adad];
        pa1.sprite = pa1S[adad];
        pa2.sprite = pa1S[adad];
        // Pelk serves both options; with Chshm and pelk both set, it takes the colour and the
        // sprite at the same index.
        if(Chshm == true)
        {
            Pelk.color = Rangs[adad];
        }
        if(pelk == true)
        {
            Pelk.sprite = pelka[adad];
        }
    }
}
