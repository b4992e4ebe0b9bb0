/*
 * Keeps the state of a trading ship in PlayerPrefs. Money and invCorrent collect what shipSelect
 * adds, and maxInv is six slots per "Ship" level. SendShip saves the money, the day and status 1,
 * then hides the buttons and UI and starts the "move" animation. On a later day Start pays
 * "shipMoney" into "Coin", clears the ship and shows a message in the saved language.
 */
using UnityEngine;
using UnityEngine.UI;

public class shipItems : MonoBehaviour
{
    public int Money;
    public int invCorrent;
    public int maxInv;
    public Image[] slots;
    public GameObject Ship;
    public Sprite unlock;
    public Sprite pack;
    public Text coin;
    int shipStatus = 0;
    public GameObject ShipUI;
    public GameObject[] shipBtns;
    private Animator ShipAnim;
    int Day;
    int shipDay;
    int shipLvl;
    public GameObject SoldUI;
    public Text SoldTxt;

    // Start is called before the first frame update
    void Start()
    {
        Day = PlayerPrefs.GetInt("Day");
        shipDay = PlayerPrefs.GetInt("shipDay");
        shipLvl = PlayerPrefs.GetInt("Ship");
        maxInv = shipLvl * 6;
        Money = PlayerPrefs.GetInt("shipMoneySave");
        invCorrent = PlayerPrefs.GetInt("shipInven");
        shipStatus = PlayerPrefs.GetInt("ShipStatus");
        ShipAnim = Ship.GetComponent<Animator>();
        int Coin = PlayerPrefs.GetInt("Coin");
        int shipMoney = PlayerPrefs.GetInt("shipMoney");
        string lang = PlayerPrefs.GetString("Zabane Bazi");

        // The payout needs a positive amount, a saved "Day" later than the departure day, and
        // status 1. Reloading on the departure day pays nothing and leaves the ship hidden.
        if (shipMoney > 0 && Day > shipDay && shipStatus == 1)
        {
            PlayerPrefs.SetInt("Coin", Coin + shipMoney);
            PlayerPrefs.SetInt("shipMoney", 0);
            PlayerPrefs.SetInt("ShipStatus", 0);
            PlayerPrefs.SetInt("shipInven", 0);
            shipStatus = 0;
            invCorrent = 0;
            SoldUI.SetActive(true);
            if(lang == "Farsi")
            {
                SoldTxt.text = "ﻪﮑﺳ" + shipMoney + " ﺪﻣﺁﺭﺩ ،ﺖﺸﮔﺮﺑ ﯼﺭﺎﺠﺗ ﯽﺘﺸﮐ";
            }
            else if(lang =="English")
            {
                SoldTxt.text = "The merchant ship returned, Your income is: " + shipMoney + " Coin";
            }
        }

        if (shipStatus == 1)
        {
            Ship.SetActive(false);
        }

        // checkLocks runs first, then setTiks overwrites the filled slots. At level 2 with 3
        // items, 12 slots get unlock and the first 3 of them get pack.
        checkLocks();
        setTiks();
        UpdateCoin();
    }

    public void SendShip()
    {
        if (Money > 0)
        {
            PlayerPrefs.SetInt("shipMoney", Money);
            PlayerPrefs.SetInt("shipDay", Day);
            PlayerPrefs.SetInt("ShipStatus", 1);
            PlayerPrefs.SetInt("shipMoneySave", 0);
            for (int i = 0; i < shipBtns.Length; i++){
                shipBtns[i].SetActive(false);
            }
            ShipAnim.SetBool("move", true);
            ShipUI.SetActive(false);
        }
        
    }

    public void setTiks()
    {
        for(int i = 0; i < invCorrent; i++)
        {
            slots[i].sprite = pack;
        }
    }

    public void checkLocks()
    {
        for(int i = 0; i < maxInv; i++)
        {
            slots[i].sprite = unlock;
        }
    }

    public void UpdateCoin()
    {
        coin.text = "" + Money;
    }

    
    
}
