/*
 * Decides at start whether a hen's egg appears today, using day counters saved in PlayerPrefs.
 */
using UnityEngine;

public class EggHen : MonoBehaviour
{
    public GameObject Egg;
    public GameObject yonje;

    void Start()
    {
        // The egg is removed when the last feed day is more than one day old, when it was already
        // marked missing today, or when feeding happened today. For example, with a feed on day 3,
        // day 5 gives 4 < 5 and no egg, while day 4 keeps the egg.
        if (PlayerPrefs.GetInt(yonje.name + "feed day")+1 < PlayerPrefs.GetInt("Day") ||
            PlayerPrefs.GetInt(Egg.name + "Egg ndare day") == PlayerPrefs.GetInt("Day") || PlayerPrefs.GetInt(yonje.name + "feed day") == PlayerPrefs.GetInt("Day"))
        {
            Destroy(Egg.gameObject);
            // Records today, so reloading on the same day removes the egg again.
            PlayerPrefs.SetInt(Egg.name + "Egg ndare day", PlayerPrefs.GetInt("Day"));
        }
    }

}
