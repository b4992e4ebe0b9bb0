/*
 * Gift slot in a selection menu. Start reads the stored item count and heart level, then disables
 * the slot when no item is held or, for locked slots, when the heart threshold is not met. Select
 * moves the highlight onto this slot and copies its name, count, heart gain, particle index and
 * dialog index into GiveGift and GiftDialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class GiftSelect : MonoBehaviour
{
    public string Esm;
    public string EsmSabesh;
    private int Tedad;
    public float Qalb;
    public GameObject Doresh;
    private Image Ax;
    private Button btn;
    public GiveGift GiveCode;

    public bool Qofl;
    public GameObject QalbNeed;
    public float Chqad;

    public int AddPrtcl;
    public int DialogAdad;
    public GiftDialog DialogCod;

    private float meqdarQalb;

    void Start()
    {
        Tedad = PlayerPrefs.GetInt(Esm);
        btn = gameObject.GetComponent<Button>();
        Ax = gameObject.transform.GetChild(0).gameObject.GetComponent<Image>();
        meqdarQalb = PlayerPrefs.GetFloat(EsmSabesh);

        if(Tedad < 1)
        {
            Ax.color = Color.black;
            btn.interactable = false;
        }

        if (Qofl)
        {
            // "Ez Ring" also needs a stored NextHome value of 5 or more; other locked slots
            // compare only the heart level with Chqad.
            if (Esm == "Ez Ring")
            {
                if (meqdarQalb >= Chqad && PlayerPrefs.GetInt("NextHome") >= 5)
                {
                    QalbNeed.SetActive(false);
                }
                else
                {
                    GetComponent<Button>().interactable = false;
                }
            }
            else
            {
                if (meqdarQalb >= Chqad)
                {
                    QalbNeed.SetActive(false);
                }
                else
                {
                    GetComponent<Button>().interactable = false;
                }
            }
        }
    }
    
    public void Select()
    {
        // Tedad is read only once in Start, so this check uses the count that was stored when the
        // scene began.
        if (Tedad >= 1)
        {
            Doresh.transform.position = gameObject.transform.position;
            GiveCode.tedad = Tedad;
            GiveCode.esm = Esm;
            GiveCode.Heart = Qalb;
            GiveCode.AddPartcl = AddPrtcl;
            DialogCod.add = DialogAdad;
        }
    }
}
