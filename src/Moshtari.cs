/*
 * Runs a serving round. Customers in MoshtariHa arrive one at a time, and each asks for up to two
 * dishes chosen from those with a stored count of at least 1. SellFood takes an offered dish,
 * decrements its count, and adds its price to KolDaramad and a ninth of the price to KolXp. Once
 * both orders are filled, SefareshMojadad sends the customer out and brings in the next one. Tamam
 * shows the totals when stock or customers run out, and CloseFinish adds those totals to the
 * stored Coin and xp.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Moshtari : MonoBehaviour
{
    public string[] FoodName;
    public string[] FoodMojod;
    public Sprite[] AxSefarshat;
    public Sprite[] AxMojod;
    public SpriteRenderer AxSefarsh, AxSefarsh2;
    public int[] PolForosh;
    public int[] QeimatMojod;
    private int Ran;
    private int Ran2;
    public Sprite Tik;
    public int KolDaramad;
    public int KolXp;
    private string sefarsh1;
    private string sefarsh2;
    public GameObject[] MoshtariHa;
    private int AdadMoshtari;
    public GameObject List, Finish;
    public Text Coin, Xp;
    public GameObject Player, Ui, Qorfe;
    public Camera cam;
    private AudioSource Seda;
    private void Start()
    {
        Seda = gameObject.GetComponent<AudioSource>();
        StartCoroutine("moshtriAvl");
    }

    private IEnumerator moshtriAvl()
    {
        // Setting GoIn for 0.1 s starts the entry animation without leaving the flag set.
        yield return new WaitForSeconds(2);
        MoshtariHa[0].SetActive(true);
        MoshtariHa[0].GetComponent<Animator>().SetBool("GoIn", true);
        yield return new WaitForSeconds(.1f);
        MoshtariHa[0].GetComponent<Animator>().SetBool("GoIn", false);
        yield return new WaitForSeconds(2);
        List.SetActive(true);
        Sefaresh();
    }

    public void Sefaresh()
    {
        // stockNames, stockPrices and stockPictures stay index-aligned so Ran and Ran2 pick a matching
        // name, price and picture.
        List<string> stockNames = new List<string>();
        List<int> stockPrices = new List<int>();
        List<Sprite> stockPictures = new List<Sprite>();
        for (int i = 0; i < FoodName.Length; i++)
        {
            if (PlayerPrefs.GetInt(FoodName[i]) >= 1)
            {
                stockNames.Add(FoodName[i]);
                stockPrices.Add(PolForosh[i]);
                stockPictures.Add(AxSefarshat[i]);
            }
        }
        FoodMojod = stockNames.ToArray();
        QeimatMojod = stockPrices.ToArray();
        AxMojod = stockPictures.ToArray();
        if (FoodMojod.Length >= 1)
        {
            // The integer Random.Range excludes its upper bound, so both picks are valid indexes
            // into the stock lists.
            Ran = Random.Range(0, FoodMojod.Length);
            AxSefarsh.sprite = AxMojod[Ran];
            sefarsh1 = FoodMojod[Ran];
            Ran2 = Random.Range(0, FoodMojod.Length);
            AxSefarsh2.sprite = AxMojod[Ran2];
            sefarsh2 = FoodMojod[Ran2];
            // A repeated pick is redrawn only once, so the redraw can still repeat.
            if (Ran2 == Ran)
            {
                Ran2 = Random.Range(0, FoodMojod.Length);
                AxSefarsh2.sprite = AxMojod[Ran2];
                sefarsh2 = FoodMojod[Ran2];
            }
            // A doubled order needs two in stock. With a count of 1, the second order is marked
            // "dad" and its picture is cleared, so the customer asks for only one dish.
            if (Ran2 == Ran && PlayerPrefs.GetInt(FoodMojod[Ran2]) < 2)
            {
                sefarsh2 = "dad";
                AxSefarsh2.sprite = null;
            }
        }
        else
        {
            StartCoroutine("Tamam");
        }

    }

    public void SellFood(string esm)
    {
        // Prices are read from QeimatMojod at the picked indexes. XP uses integer division, so a
        // price of 20 gives 2.
        if (esm == sefarsh1 && PlayerPrefs.GetInt(esm) >= 1)
        {
            PlayerPrefs.SetInt(esm, PlayerPrefs.GetInt(esm) - 1);
            KolDaramad += QeimatMojod[Ran];
            KolXp += QeimatMojod[Ran] / 9;
            AxSefarsh.sprite = Tik;
            Seda.Play();
            sefarsh1 = "dad";
        }
        else if (esm == sefarsh2 && PlayerPrefs.GetInt(esm) >= 1)
        {
            PlayerPrefs.SetInt(esm, PlayerPrefs.GetInt(esm) - 1);
            KolDaramad += QeimatMojod[Ran2];
            KolXp += QeimatMojod[Ran2] / 9;
            AxSefarsh2.sprite = Tik;
            Seda.pitch = Random.Range(.8f, 1.2f);
            Seda.Play();
            sefarsh2 = "dad";
        }
        if (sefarsh1 == "dad" && sefarsh2 == "dad")
        {
            // Cleared so that taps while the customer leaves start no second departure.
            sefarsh1 = "";
            StartCoroutine("SefareshMojadad");
        }
    }
    private IEnumerator SefareshMojadad()
    {
        yield return new WaitForSeconds(1.2f);
        MoshtariHa[AdadMoshtari].GetComponent<Animator>().SetBool("GoOut", true);
        List.SetActive(false);
        yield return new WaitForSeconds(2);
        MoshtariHa[AdadMoshtari].SetActive(false);
        // The new order is drawn from current stock before the next customer walks in. If nothing
        // is in stock, Sefaresh itself starts Tamam.
        Sefaresh();
        if (AdadMoshtari < MoshtariHa.Length - 1)
        {
            AdadMoshtari++;
            MoshtariHa[AdadMoshtari].SetActive(true);
            MoshtariHa[AdadMoshtari].GetComponent<Animator>().SetBool("GoIn", true);
            yield return new WaitForSeconds(.1f);
            MoshtariHa[AdadMoshtari].GetComponent<Animator>().SetBool("GoIn", false);
            yield return new WaitForSeconds(2);
            List.SetActive(true);
        }
        else
        {
            StartCoroutine("Tamam");
        }
    }

    /// <summary>
    /// Shows the totals at once from a button, without Tamam's 1 s wait.
    /// </summary>
    public void TamamBtn()
    {
        Finish.SetActive(true);
        Coin.text = "" + KolDaramad;
        Xp.text = "" + KolXp;
    }
    private IEnumerator Tamam()
    {
        yield return new WaitForSeconds(1);
        Finish.SetActive(true);
        Coin.text = "" + KolDaramad;
        Xp.text = "" + KolXp;
    }

    public void CloseFinish()
    {
        // Totals are added to the stored values only here, when the summary is closed.
        PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") + KolDaramad);
        PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + KolXp);
        Finish.SetActive(false);
        Player.SetActive(true);
        Player.GetComponent<pelk>().Shoro();
        Ui.SetActive(true);
        Qorfe.SetActive(false);
        cam.GetComponent<NewCamFollow>().enabled = true;
        cam.GetComponent<panZoom>().enabled = true;
        cam.orthographicSize = 5;
    }
}
