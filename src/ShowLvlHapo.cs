/*
 * Shows the saved dog level and XP once at start. The XP target uses the same 50 plus 80 per level
 * formula as leveling, so level 2 shows 210.
 */
using UnityEngine;
using UnityEngine.UI;
public class ShowLvlHapo : MonoBehaviour
{
    public Text lvl;
    public Text xp;

    private int lvlNum;
    private int xpNum;
    void Start()
    {
        lvlNum = PlayerPrefs.GetInt("Dog Level");
        xpNum = PlayerPrefs.GetInt("Dog Xp");
        lvl.text = "Lvl " + lvlNum;
        xp.text = "Xp " + xpNum + " / " + (50 + lvlNum * 80);

        // XP is hidden at level 20, where leveling stops.
        if(lvlNum >= 20)
        {
            xp.gameObject.SetActive(false);
        }
    }

    
}
