/*
 * Spawns one Slime per pet counted under "SlimePet". Once per game day it also drops meat, scaled
 * by the number of pets and by the "AbdooniSlime" count, which also switches on that many Abdooni
 * objects.
 */
using UnityEngine;

public class SlimeManager : MonoBehaviour
{
    public GameObject Slime;
    public GameObject SlimeMeat;
    [SerializeField] private int tedadSlime;
    [SerializeField] private int curDay;
    [SerializeField] private int slimeDay;
    [SerializeField] private int AbdooniNum;
    public GameObject[] Abdooni;


    private void Start()
    {
        tedadSlime = PlayerPrefs.GetInt("SlimePet");
        slimeDay = PlayerPrefs.GetInt("SlimePetDay");
        curDay = PlayerPrefs.GetInt("Day");
        AbdooniNum = PlayerPrefs.GetInt("AbdooniSlime");

        if (tedadSlime > 0)
        {
            for (int i = 0; i < tedadSlime; i++)
            {
                Instantiate(Slime, new Vector3(Random.Range(-11f, 12f), Random.Range(25f, 0f), -1.5f), Quaternion.identity);
            }
            // Each slime gives 2 meat plus one per Abdooni; for example, 3 slimes and 2 Abdooni
            // give 3*2 + 2*3 = 12.
            int meatNum = (tedadSlime * 2) + (AbdooniNum * tedadSlime);
            // Today's day is saved after the drop, so meat drops only on the first load of a new
            // day.
            if (curDay > slimeDay)
            {
                for (int i = 0; i < meatNum; i++)
                {
                    Instantiate(SlimeMeat, new Vector3(Random.Range(-12f, 13f), Random.Range(25.2f, 0f), 2f), Quaternion.identity);
                }
                PlayerPrefs.SetInt("SlimePetDay", curDay);
            }
        }
        if (AbdooniNum > 0)
        {
            // AbdooniNum must not exceed Abdooni.Length.
            for (int i = 0; i < AbdooniNum; i++)
            {
                Abdooni[i].SetActive(true);
            }
        }
    }
}
