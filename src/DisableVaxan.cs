using UnityEngine;
using UnityEngine.UI;

public class DisableVaxan : MonoBehaviour
{
    public Image Doresh;
    public GameObject Addash;
    public BuyItemWiz BuyMan;
    Button btn;
    bool done;

    // Start is called before the first frame update
    void Start()
    {
        btn = GetComponent<Button>();
    }

    // Update is called once per frame
    void Update()
    {
        // Once Vaxan is owned the shop entry is disabled and the buy target cleared; done keeps
        // this to one run.
        if (PlayerPrefs.GetInt("Vaxan") == 1 && done == false)
        {
            Doresh.enabled = true;
            BuyMan.Nameitem = null;
            Addash.SetActive(false);
            btn.enabled = false;
            BuyMan.Price = 0;
            done = true;
        }
    }
}
