/*
 * Opens or closes a panel from a button, with optional side effects set per button in the
 * Inspector: turning off the player's collider while it is open, pausing game time, refreshing the
 * shop inventory and re-checking every listed achievement on each call.
 */
using UnityEngine;
using UnityEngine.UI;
public class OpenCraft : MonoBehaviour
{
    public GameObject CraftMenu;
    Player plyr;
    public bool invis;
    public bool stop;
    public bool shop;
    public bool achiv;
    public CheckInvenShop invn;
    public CheckAchivments[] Achives;

    void Start()
    {
        plyr = FindObjectOfType<Player>();
    }

    public void OpenAndClose(bool open)
    {
        CraftMenu.SetActive(open);
        // The invis flag turns the player's CapsuleCollider2D off while the panel is open and back
        // on when it closes.
        if (invis == true && open == true)
        {
            plyr.gameObject.GetComponent<CapsuleCollider2D>().enabled = false;
        }
        if (invis == true && open == false)
        {
            plyr.gameObject.GetComponent<CapsuleCollider2D>().enabled = true;
        }

        if (stop == true && open == true)//baraye stop cardan bazi
        {
            Time.timeScale = 0;
        }
        if (stop == true && open == false)//baraye stop cardan bazi
        {
            Time.timeScale = 1;
        }

        // The shop and achievement refreshes run on both opening and closing.
        if (shop == true)
        {
            invn.CheckItems();
        }

        if (achiv == true)
        {
            for (int i = 0; i < Achives.Length; i++)
            {
                Achives[i].CheckAchiv();
            }
        }

    }
}
