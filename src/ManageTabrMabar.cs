/*
 * Reads item levels saved in PlayerPrefs and gives each renderer the sprite at that index in its
 * Up array, often to a pair such as Tabar and JaTabar so both show the same level. Start picks the
 * path from the Display and Custom flags. With neither set, it shows buttons for owned items and
 * refreshes every renderer. With Display alone, it hides three buttons and refreshes only the Ja
 * renderers. With Custom, it refreshes only the lebas, kafsh and BazoBand groups.
 */
using UnityEngine;

public class ManageTabrMabar : MonoBehaviour
{
    public SpriteRenderer Tabar;
    public SpriteRenderer Kolang;
    public SpriteRenderer JaTabar;
    public SpriteRenderer JaKolang;
    public SpriteRenderer selah;
    public SpriteRenderer jaselah;
    public SpriteRenderer Lebas;
    public SpriteRenderer daman;
    public SpriteRenderer dsbnd;
    public SpriteRenderer parast;
    public SpriteRenderer pachap;
    public SpriteRenderer BazoBand;
    public SpriteRenderer Pashm1;
    public SpriteRenderer Pashm2;
    public SpriteRenderer Gun;
    public SpriteRenderer JaGun;
    /// <summary>
    /// Each array is indexed by a saved int. damanUp, dsbndUp and PashmUp share lebasInt with
    /// lebasUp, and pachapUp shares kfshInt with parasUp, so each group needs at least as many
    /// entries as the highest saved value.
    /// </summary>
    public Sprite[] TabrUp;
    public Sprite[] KolangUp;
    public Sprite[] selahUp;
    public Sprite[] lebasUp;
    public Sprite[] damanUp;
    public Sprite[] dsbndUp;
    public Sprite[] parasUp;
    public Sprite[] pachapUp;
    public Sprite[] BazoBandUp;
    public Sprite[] PashmUp;
    public Sprite[] GunUp;
    public int tabrint;

    public int kolangint;
    public int selahint;

    public int lebasInt;
    public int kfshInt;
    public int BazoInt;
    public int GunInt;

    public GameObject tabrBtn;
    public GameObject KolngBtn;
    public GameObject SelahBtn;
    public GameObject GunBtn;

    /// <summary>
    /// Custom is tested on its own after the if/else, so with both flags set only
    /// CheckTabarMabarCustom runs.
    /// </summary>
    public bool Display;
    public bool Custom;
    void Start()
    {
        if (!Display && !Custom)
        {
            CheckTabarMabar();

        } else if (Display && !Custom)
        {
            tabrBtn.SetActive(false);
            KolngBtn.SetActive(false);
            SelahBtn.SetActive(false);
            CheckTabarMabarDisplay();
        }
        if (Custom)
        {
            CheckTabarMabarCustom();
        }
   
    }

    public void CheckTabarMabar()
    {
        // A saved level above zero turns the button on. GetInt returns 0 for a missing key, so an
        // item never saved leaves its button as it was. This method never turns a button off.
        if(PlayerPrefs.GetInt("tabar") > 0)
        {
            tabrBtn.SetActive(true);
        }
        if (PlayerPrefs.GetInt("kolang") > 0)
        {
            KolngBtn.SetActive(true);
        }
        if (PlayerPrefs.GetInt("selah") > 0)
        {
            SelahBtn.SetActive(true);
        }
        // GunBtn is tested for null here, unlike the other three buttons, so a scene with no gun
        // button skips this step.
        if (PlayerPrefs.GetInt("Gun") > 0 && GunBtn)
        {
            GunBtn.SetActive(true);
        }

        tabrint = PlayerPrefs.GetInt("tabar");

        kolangint = PlayerPrefs.GetInt("kolang");

        selahint = PlayerPrefs.GetInt("selah");

        lebasInt = PlayerPrefs.GetInt("lebas");
        kfshInt = PlayerPrefs.GetInt("kafsh");
        BazoInt = PlayerPrefs.GetInt("BazoBand");
        GunInt = PlayerPrefs.GetInt("Gun");
        
        // The stored value and BazoInt are clamped alike, so the sprite lookup below stays in range.
        if (BazoInt >= 8)
        {
            PlayerPrefs.SetInt("BazoBand", 7);
            BazoInt = 7;
        }
        // A negative stored value is reset to 6, not 0: for example, -1 becomes 6 both in
        // PlayerPrefs and in BazoInt.
        if (BazoInt < 0)
        {
            PlayerPrefs.SetInt("BazoBand", 6);
            BazoInt = 6;
        }
        // The other indices are used as read, so each saved value must lie within its array's
        // length.
        Tabar.sprite = TabrUp[tabrint];
        JaTabar.sprite = TabrUp[tabrint];

        Kolang.sprite = KolangUp[kolangint];
        JaKolang.sprite = KolangUp[kolangint];

        selah.sprite = selahUp[selahint];
        jaselah.sprite = selahUp[selahint];

        // One lebasInt picks five sprites from four arrays, and Pashm1 and Pashm2 get the same
        // sprite.
        Lebas.sprite = lebasUp[lebasInt];
        daman.sprite = damanUp[lebasInt];
        dsbnd.sprite = dsbndUp[lebasInt];
        Pashm1.sprite = PashmUp[lebasInt];
        Pashm2.sprite = PashmUp[lebasInt];

        parast.sprite = parasUp[kfshInt];
        pachap.sprite = pachapUp[kfshInt];


        Gun.sprite = GunUp[GunInt];
        JaGun.sprite = GunUp[GunInt];

        BazoBand.sprite = BazoBandUp[BazoInt];
    }


    /// <summary>
    /// Only the three Ja renderers are updated. Start hides the buttons before calling this.
    /// </summary>
    public void CheckTabarMabarDisplay()
    {
        tabrint = PlayerPrefs.GetInt("tabar");

        kolangint = PlayerPrefs.GetInt("kolang");

        selahint = PlayerPrefs.GetInt("selah");

        JaTabar.sprite = TabrUp[tabrint];
        JaKolang.sprite = KolangUp[kolangint];
        jaselah.sprite = selahUp[selahint];
    }
    public void CheckTabarMabarCustom()
    {

        lebasInt = PlayerPrefs.GetInt("lebas");
        kfshInt = PlayerPrefs.GetInt("kafsh");
        BazoInt = PlayerPrefs.GetInt("BazoBand");
        // A value of 8 or more is written back as 7 before it is used as an index.
        if (BazoInt >= 8)
        {
            PlayerPrefs.SetInt("BazoBand", 7);
            BazoInt = 7;
        }

        Lebas.sprite = lebasUp[lebasInt];
        daman.sprite = damanUp[lebasInt];
        dsbnd.sprite = dsbndUp[lebasInt];
        Pashm1.sprite = PashmUp[lebasInt];
        Pashm2.sprite = PashmUp[lebasInt];

        parast.sprite = parasUp[kfshInt];
        pachap.sprite = pachapUp[kfshInt];

        BazoBand.sprite = BazoBandUp[BazoInt];


    }

}
