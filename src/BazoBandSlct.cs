/*
 * One selectable upgrade slot in a shop list. Start fills the cost labels and calls Tamam, which
 * disables the button and this component once the value saved under the slot's object name is 1.
 * While the slot is enabled, Update colors each cost label by whether the saved count covers it.
 * For locked slots, Update enables the button only while the value saved under esmesh reaches
 * lvlNeed. entkhab moves the Doresh marker onto this slot and hands its costs and keys to
 * BazoBandBuy.
 */
using UnityEngine;
using UnityEngine.UI;
public class BazoBandSlct : MonoBehaviour {

    public int ahn;
    public int tla;
    public int alms;
    public int Irad;
    public int pol;

    public int adad;

    public string esmesh;

    BazoBandBuy BazoMan;

    public GameObject Doresh;

    public Text[] txts;

    public int[] tedad;

    public string[] Esma;

    public bool Lock;

    public int lvlNeed;

    public GameObject Qofl;

    public GameObject ChizMiza;

    Button btn;

    // Use this for initialization
    void Start ()
    {
        // A single BazoBandBuy found in the scene receives every slot's selection.
        BazoMan = FindObjectOfType<BazoBandBuy>();

        btn = GetComponent<Button>();

        for (int i = 0; i < txts.Length; i++)
        {
            txts[i].text = "" + tedad[i];
        }

        Tamam();
	}

    public void Tamam()
    {
        if (PlayerPrefs.GetInt(gameObject.name) == 1)
        {
            btn.interactable = false;
            ChizMiza.SetActive(false);

            if (Lock)
            {
                Qofl.SetActive(false);
            }

            enabled = false;
        }
    }

    private void Update()
    {
        for (int i = 0; i < txts.Length; i++)
        {
            // txts, tedad and Esma are parallel by index.
            if (PlayerPrefs.GetInt(Esma[i]) >= tedad[i])
            {
                txts[i].color = Color.white;
            }
            else
            {
                txts[i].color = Color.red;
            }
        }
        if (Lock == true)
        {
            if (PlayerPrefs.GetInt(esmesh) >= lvlNeed)
            {
                Qofl.SetActive(false);
                btn.interactable = true;
            }
            else
            {
                btn.interactable = false;
            }
        }
    }

    public void entkhab()
    {
        Doresh.transform.position = transform.position;
        BazoMan.Ahn = ahn;
        BazoMan.Tala = tla;
        BazoMan.Almas = alms;
        BazoMan.Iradium = Irad;
        BazoMan.Pol = pol;
        BazoMan.Esm = esmesh;
        BazoMan.EsmItem = gameObject.name;

        BazoMan.Adad = adad;

        BazoMan.bazoSlct = GetComponent<BazoBandSlct>();

        BazoMan.Selected = true;
    }

}
