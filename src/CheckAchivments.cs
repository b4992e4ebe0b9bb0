/*
 * Shows one achievement's progress and lets the player claim its XP once. The progress count is
 * read from PlayerPrefs under the GameObject's name, and a claimed flag under that name plus
 * "Grfte". CheckAchiv must run before GetXp, because GetXp compares the Tedad that CheckAchiv
 * cached.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckAchivments : MonoBehaviour
{
    public string AchivName;
    public int tedadLazem;
    public int Xp;
    public Image Ax, Doresh;
    public Text TedadTxt, XpTxt;

    int Tedad;

    public GameObject TxtHA;
    public AudioSource Seda;
    public bool Chnta;
    public GameObject AxChntai;
    void Start()
    {
        // Overwrites any Inspector value, so every PlayerPrefs key used here comes from the
        // GameObject's name.
        AchivName = gameObject.name;
        XpTxt.text = "" + Xp;
        // If the achievement was already claimed, restore the claimed look and remove the progress
        // text.
        if (PlayerPrefs.GetInt(AchivName + "Grfte") == 1)
        {
            Doresh.color = Color.yellow;
            Destroy(TxtHA.gameObject);

            if (!Chnta) Ax.color = Color.white;
            else AxChntai.SetActive(true);
        }

    }

    public void CheckAchiv()
    {
        // Cached for GetXp. If CheckAchiv never runs, Tedad stays 0 and GetXp grants nothing
        // unless tedadLazem is 0 or less.
        Tedad = PlayerPrefs.GetInt(AchivName);
        if (TedadTxt)
        {
            TedadTxt.text = Tedad + "/" + tedadLazem;
            if (Tedad >= tedadLazem)
            {
                TedadTxt.color = Color.yellow;

                if (!Chnta) Ax.color = Color.white;
                else AxChntai.SetActive(true);
            }
        }



    }

    public void GetXp()
    {
        // A missing Grfte key reads as 0, and setting it to 1 below means XP is added at most once
        // per achievement.
        if (Tedad >= tedadLazem && PlayerPrefs.GetInt(AchivName + "Grfte") == 0)
        {
            Seda.Play();
            PlayerPrefs.SetInt(AchivName + "Grfte", 1);
            PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + Xp);
            Doresh.color = Color.yellow;
            Destroy(TxtHA.gameObject);
        }
    }
}
