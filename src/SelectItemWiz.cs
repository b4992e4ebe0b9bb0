/*
 * Shop entry named after its GameObject. Update shows the owned count and colours the price by
 * affordability. SelectItem moves the Doresh highlight onto this entry and gives its name and
 * price to the BuyItemWiz found in the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectItemWiz : MonoBehaviour
{
    public string ItemName;
    public GameObject Doresh;
    public int Price;
    public Text PriceTxt;
    public Text tedadTxt;

    BuyItemWiz BuyMan;
    bool Falsekon;
    int Coin;
    int tedad;

    // Start is called before the first frame update
    void Start()
    {
        BuyMan = FindObjectOfType<BuyItemWiz>();
        PriceTxt.text = "" + Price;
        // The inspector value of ItemName is replaced here, so the object name is the PlayerPrefs
        // key used from now on.
        ItemName = this.gameObject.name;
    }

    // Update is called once per frame
    void Update()
    {
        Coin = PlayerPrefs.GetInt("Coin");
        tedad = PlayerPrefs.GetInt(ItemName);
        tedadTxt.text = "x"+tedad;

        if (Coin >= Price)
        {
            PriceTxt.color = Color.white;
        }
        else
        {
            PriceTxt.color = Color.red;
        }
        
    }

    public void SelectItem()
    {
        Doresh.GetComponent<Image>().enabled = true;
        Doresh.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
        BuyMan.Nameitem = ItemName;
        BuyMan.Price = Price;
    }
}
