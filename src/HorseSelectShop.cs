/*
 * A selectable card in the horse shop. Clicking it moves the shared selection frame onto the card
 * and passes ItemName and Price to the BuyHorse found at Start. Each frame, once the item is
 * owned, the card turns grey and can't be clicked. The price turns red when the player has too few
 * coins.
 */
using UnityEngine;
using UnityEngine.UI;

public class HorseSelectShop : MonoBehaviour
{
    public string ItemName;
    GameObject Doresh;
    public int Price;
    public Text PriceTxt;
    public BuyHorse BuyMan;
    public GameObject txt;
    public Image thing;
    bool Falsekon;
    int Coin;
    // Start is called before the first frame update
    void Start()
    {
        BuyMan = FindObjectOfType<BuyHorse>();
        PriceTxt.text = ""+ Price;
        Doresh = GameObject.Find("InvenUi-Doresh-Shop-Horse");
    }

    // Update is called once per frame
    void Update()
    {
        Coin = PlayerPrefs.GetInt("Coin");
        if(PlayerPrefs.GetInt(ItemName)>0){
            thing.color = Color.gray;
            txt.SetActive(false);
            GetComponent<Button>().interactable = false;
            // Falsekon hides the frame only once, on the first frame the item is seen as owned.
            // Without it, the frame would be hidden every frame and could never mark another card.
            if(Falsekon == false){
            Falsekon = true;
            Doresh.GetComponent<Image>().enabled = false;}
        }if(Price > Coin){
            PriceTxt.color = Color.red;
        }else{
            PriceTxt.color = Color.white;
        }
    }
    public void SelectItem(){
        Doresh.GetComponent<Image>().enabled = true;
        // The frame takes this card's x and y, and z is set to 0.
        Doresh.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, 0);
        BuyMan.Nameitem = ItemName;
        BuyMan.Price = Price;
    }
}
