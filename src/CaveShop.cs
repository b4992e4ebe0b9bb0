/*
 * Unlocks a cave purchase paid for with stored item counts. ItemName, ItemTxt, TedadItem and
 * tedadNeed are parallel arrays indexed together. Start writes each requirement into its label,
 * and Update colours each label white or red by whether the PlayerPrefs count meets tedadNeed. Buy
 * spends the items and records a finish day. After half a second, WaitGo passes the waypoints and
 * the working object to WorkPatrol and closes the shop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class CaveShop : MonoBehaviour
{
    public string[] ItemName;
    public Text[] ItemTxt;
    public int[] TedadItem;
    public int[] tedadNeed;
    private bool Nakhar;
    public string Esm;
    public AudioSource seda;
    public GameObject tik, btns;
    public GameObject lvlNeed;
    public int lvlLazem;
    public WorkPatrol PatrolCode;
    public List<Transform> Noqat;
    public GameObject WorkingCode;
    public GameObject ShopBtn, ShopUi;

    void Start()
    {
        for (int i = 0; i < ItemTxt.Length; i++)
        {
            ItemTxt[i].text = "" + tedadNeed[i];
        }
        // GetInt returns 0 for a missing key, so a cave that was never bought keeps its buttons
        // shown.
        if (PlayerPrefs.GetInt(Esm) == 1 || PlayerPrefs.GetInt(Esm + "Working") == 1)
        {
            btns.SetActive(false);
            tik.SetActive(true);
        }
    }

    private void Update()
    {
        for (int i = 0; i < ItemName.Length; i++)
        {
            TedadItem[i] = PlayerPrefs.GetInt(ItemName[i]);
            if (TedadItem[i] >= tedadNeed[i])
            {
                ItemTxt[i].color = Color.white;
            }
            else
            {
                ItemTxt[i].color = Color.red;
            }
        }
        if (PlayerPrefs.GetInt("level") >= lvlLazem)
        {
            lvlNeed.SetActive(false);
        }
    }

    public void Buy()
    {
        // Nakhar becomes true at the first item that falls short, and the loop stops there.
        for (int i = 0; i < ItemName.Length; i++)
        {
            if (PlayerPrefs.GetInt(ItemName[i]) >= tedadNeed[i])
            {
                Nakhar = false;
            }
            else
            {
                Nakhar = true;
                break;
            }
        }

        if (!Nakhar)
        {
            for (int i = 0; i < ItemName.Length; i++)
            {
                PlayerPrefs.SetInt(ItemName[i], PlayerPrefs.GetInt(ItemName[i]) - tedadNeed[i]);
            }
            // The finish day is the global Day plus 4, so Day 10 stores 14. CaveWorking compares
            // this value against Day.
            PlayerPrefs.SetInt(Esm + "Day", PlayerPrefs.GetInt("Day") + 4);
            PlayerPrefs.SetInt(Esm + "Working", 1);
            btns.SetActive(false);
            tik.SetActive(true);
            seda.Play();
            StartCoroutine("WaitGo");
        }
    }

    private IEnumerator WaitGo()
    {
        yield return new WaitForSeconds(.5f);
        PatrolCode.enabled = true;
        PatrolCode.MoveSpots = Noqat.ToArray();
        PatrolCode.caveworking = WorkingCode;
        ShopUi.SetActive(false);
        ShopBtn.SetActive(false);
    }
}
