using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shop slot for one skin: a coin icon while unbought, purchase state kept in PlayerPrefs under
/// "Forokhte" plus this object's name, so each slot needs a unique object name.
/// </summary>
public class BuyOrSlctSkin : MonoBehaviour
{
    public int price;
    public int num;

    private int coin;
    public GameObject Seke;

    public bool kharide;
    public Text PriceTxt;
    public Image Doresh;

    public bool Custom;
    public bool zamin;

    public AudioSource Seda;

    void Start()
    {
        // Any stored value of 1 or more counts as bought; the coin icon is removed so later checks
        // on Seke read as false.
        if (PlayerPrefs.GetInt("Forokhte" + gameObject.name) >= 1)
        {
            Destroy(Seke);
            kharide = true;
        }
    }

    void Update()
    {
        //باید این خطر همیشه اجرا شود زیرا کوین سکه ها بعد از شروع بازی می آید و این بسیار مهم است
        coin = PlayerPrefs.GetInt("Coin");

        //زمانی که تعدادسکه ها کمتر از قیمت است رنگ قیمت قرمز می شه

        if (Seke)
        {

            // The price colour is only updated while the coin icon still exists, that is, before
            // purchase.
            if (coin >= price)
            {
                PriceTxt.color = Color.white;
            }
            else if (coin < price)
            {
                PriceTxt.color = Color.red;
            }
        }



        //انتخاب صفحه دور سکین

        if (!Custom && !zamin)
        {
            // Exactly one of three selection keys applies, chosen by Custom and zamin; with both
            // flags set, no branch runs and the frame keeps its last colour.
            if (PlayerPrefs.GetInt("MiveKhorSkin") == num)
            {
                Doresh.color = Color.yellow;
            }
            else if (PlayerPrefs.GetInt("MiveKhorSkin") != num)
            {
                Doresh.color = Color.white;
            }
        }

        else if (Custom && !zamin)
        {
            if (PlayerPrefs.GetInt("MiveKhorCustom") == num)
            {
                Doresh.color = Color.yellow;
            }
            else if (PlayerPrefs.GetInt("MiveKhorCustom") != num)
            {
                Doresh.color = Color.white;
            }
        }

        else if (!Custom && zamin)
        {
            if (PlayerPrefs.GetInt("ZaminMiveKhor") == num)
            {
                Doresh.color = Color.yellow;
            }
            else if (PlayerPrefs.GetInt("ZaminMiveKhor") != num)
            {
                Doresh.color = Color.white;
            }
        }


        //این دکمه برای این است که من به هر چیزی که می خواهم پول اضافه کنم تا تست کنم

        if (Input.GetKeyUp(KeyCode.Space))
        {
            // Releasing Space adds one coin on every frame check, from every slot in the scene.
            PlayerPrefs.SetInt("Coin", coin + 1);
        }
    }

    //این تابع برای خریدن و همچنین انتخاب دکمه هست
    public void select()
    {
        // Tapping buys the skin when unbought, and selects it once bought; the purchase does not
        // also select it.
        if (kharide == false)
        {
            // Price equal to coin is enough, leaving zero coins.
            if (coin >= price)
            {
                PlayerPrefs.SetInt("Forokhte" + gameObject.name, 1);
                Destroy(Seke);
                kharide = true;

                // Uses the coin value read in the last Update, so a purchase sees the balance as
                // of the previous frame.
                coin -= price;
                PlayerPrefs.SetInt("Coin", coin);
                Seda.Play();
            }
        }

        else if (kharide == true)
        {
            // Custom and zamin together match no branch, so such a slot can be bought but never
            // selected.
            if (Custom == false && zamin == false)
            {
                PlayerPrefs.SetInt("MiveKhorSkin", num);
            }


            else if (Custom == true && zamin == false)
            {
                PlayerPrefs.SetInt("MiveKhorCustom", num);
            }

            else if (Custom == false && zamin == true)
            {
                PlayerPrefs.SetInt("ZaminMiveKhor", num);
            }
        }
    }
}
