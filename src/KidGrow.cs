/*
 * Grows the baby into a kid after six counted days. On each start, if a kid exists and the saved
 * "Day" is later than the last counted day, one day is added to "KidDayCount". At six days,
 * "KidGrow" is set and the baby objects are swapped for the kid objects.
 */
using UnityEngine;

public class KidGrow : MonoBehaviour
{
    int KidDays = 0;

    public GameObject Takht;
    public GameObject BabyTkht;
    public GameObject Baby;
    public GameObject Kid;

    int day;
    int curDay;

    // Start is called before the first frame update
    void Start()
    {
        KidDays = PlayerPrefs.GetInt("KidDayCount");
        day = PlayerPrefs.GetInt("Day");
        curDay = PlayerPrefs.GetInt("CurKidGrowDay");

        // At most one day is counted per start. For example, Day 10 with CurKidGrowDay 7 still
        // adds only one day.
        if (KidDays < 6 && curDay < day && PlayerPrefs.GetInt("Kid") == 1)
        {
            PlayerPrefs.SetInt("KidDayCount", KidDays + 1);
            KidDays += 1;
            PlayerPrefs.SetInt("CurKidGrowDay", day);
        }

        if(KidDays >= 6)
        {
            PlayerPrefs.SetInt("KidGrow", 1);
            Takht.SetActive(true);
            BabyTkht.SetActive(false);
            Baby.SetActive(false);
            Kid.SetActive(true);
        }
    }
}
