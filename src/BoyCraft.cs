/*
 * Crafts an item from stock kept in PlayerPrefs. Each LateUpdate reloads the owned counts of the
 * required items, shows each as "have (need)" in red when short, and swaps the button for a tick
 * once itemName's saved value reaches saveNum. BUY spends the required counts only when every
 * requirement is met. esmItemLazem, tedadItemLazem, curItems and tedadText are parallel arrays
 * indexed together.
 */
using UnityEngine;
using UnityEngine.UI;

public class BoyCraft : MonoBehaviour
{
    public string[] esmItemLazem;
    public int[] tedadItemLazem;
    public int[] curItems;

    public string itemName;
    /// <summary>
    /// BUY writes this value under itemName, and the tick appears once the saved value is at least
    /// this.
    /// </summary>
    [SerializeField] int saveNum = 1;
    
    int tedadOk = 0;

    public Text[] tedadText;
    public GameObject Lock;

    public int lvlNeed;

    public GameObject Btn;
    public GameObject Tik;

    public GameObject things;

    bool TikKhorde = false;

    public AudioSource craftSfx;

    // Start is called before the first frame update
    void Start()
    {
        // Checked only at start, so a level gained later in the same scene leaves Lock showing.
        if (PlayerPrefs.GetInt("boy-level") >= lvlNeed)
        {
            Lock.gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void LateUpdate()
    {
        for (int i = 0; i < curItems.Length; i++)
        {
            curItems[i] = PlayerPrefs.GetInt(esmItemLazem[i]);
        }

        for (int i = 0; i < curItems.Length; i++)
        {
            // For example, 3 owned with 5 needed displays "3 (5)" in red.
            tedadText[i].text = (curItems[i]) + " (" + (tedadItemLazem[i]) + ")";
            if (curItems[i] < tedadItemLazem[i])
            {
                tedadText[i].color = Color.red;
            }
            else
            {
                tedadText[i].color = Color.white;
            }
        }

        // TikKhorde makes this swap happen only once per object.
        if (TikKhorde == false && PlayerPrefs.GetInt(itemName) >= saveNum)
        {
            Btn.SetActive(false);
            things.SetActive(false);
            Tik.SetActive(true);
            TikKhorde = true;
        }

        

        
    }

    public void BUY()
    {
        tedadOk = 0;
        // Counts met requirements in order and stops at the first shortfall. tedadOk therefore
        // equals the length only if every requirement is met.
        for (int i= 0; i < esmItemLazem.Length; i++)
        {
            if (curItems[i] < tedadItemLazem[i])
            {
                break;
            }
            else
            {
                tedadOk +=1;
            }
        }

        if (tedadOk == tedadItemLazem.Length)
        {
            for (int i = 0; i < tedadItemLazem.Length; i++)
            {
                // Uses the curItems values from the last LateUpdate. For example, 7 owned with 5
                // needed saves 2.
                PlayerPrefs.SetInt(esmItemLazem[i], curItems[i] - tedadItemLazem[i]);
            }
            PlayerPrefs.SetInt(itemName, saveNum);

        
            tedadOk = 0;

            craftSfx.Play();
        }

        
    }
}
