using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Levels up when XP reaches 50 + 215 per level; e.g. level 2 needs 480.
/// </summary>
public class LevelUp : MonoBehaviour
{
    public int currenXp;
    public int XpNeed;
    public int index;
    public Text lvlText;
    public Text xpText;
    public Text lvlTextGame;
    PlayerHealthStafs HealStaf;
    public GameObject Particl;
    float nextTime = 0;
    float interval = 1;
    // Start is called before the first frame update
    void Start()
    {
        index = PlayerPrefs.GetInt("level");
        HealStaf = FindObjectOfType<PlayerHealthStafs>();
        nextTime = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        // Runs once a second; nextTime starts at the load time so the first frame checks.
        if (Time.time >= nextTime)
        {
            XpNeed = 50 + 215 * index;
            xpText.text = currenXp + " / " + XpNeed;
            if (currenXp >= XpNeed)
            {
                // Leftover XP carries over; only one level is gained per second.
                currenXp -= XpNeed;
                index++;
                PlayerPrefs.SetInt("level", index);
                PlayerPrefs.SetInt("xp", currenXp);
                PlayerPrefs.SetInt("point", PlayerPrefs.GetInt("point") + 1);
                HealStaf.CheckHealthMealth();
                Particl.SetActive(true);
            }
            lvlText.text = index.ToString();
            lvlTextGame.text = index.ToString();
            // currenXp is reloaded from the save each tick, so XP only counts once written to
            // "xp".
            currenXp = PlayerPrefs.GetInt("xp");
            nextTime += interval;
        }
       
    }
}
