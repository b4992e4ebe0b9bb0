/*
 * When the player reaches this trigger, adds the TedadBadkonak counter to the saved "Badkonak"
 * total, hides the unicorn and shows the win screen.
 */
using UnityEngine;

public class EndLvlUni : MonoBehaviour
{
    public GameObject Win;
    public GameObject Unicorn;
    TedadBadkonak BadCode;
    public GameObject btnAd;
    // Start is called before the first frame update
    void Start()
    {
        BadCode = FindObjectOfType<TedadBadkonak>();
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            PlayerPrefs.SetInt("Badkonak", PlayerPrefs.GetInt("Badkonak") + BadCode.Tdad);
            Unicorn.SetActive(false);
            Win.SetActive(true);
        }
    }

   public void Double()
    {
        // Adds the counter a second time, so the saved gain doubles. With counter 5 and saved 10,
        // arrival makes 15 and this makes 20, and the display then shows 10.
        PlayerPrefs.SetInt("Badkonak", PlayerPrefs.GetInt("Badkonak") + BadCode.Tdad);
        BadCode.Tdad *= 2;
        btnAd.SetActive(false);
    }
}
