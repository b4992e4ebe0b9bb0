/*
 * Shows one score reward and lets it be claimed once. Start reads the high score saved under
 * NameScore and the claimed flag saved under this GameObject's name, then fills in the texts.
 * jaiizeBgir adds the coin and xp reward once the score is reached and records the claim.
 */
using UnityEngine;
using UnityEngine.UI;

public class RewardMiveKhor : MonoBehaviour
{
    public int ScoreNeed;
    public int SekeReward;
    public int XpReward;
    int HighScore;
    public GameObject jaizeha;
    public GameObject tik;
    public Image Doresh;
    public Text Rectxt;
    public Text poltxt;
    public Text xptxt;
    public string NameScore;

    // Start is called before the first frame update
    void Start()
    {
        // Read only once here, so a higher score set afterwards counts only after Start runs
        // again.
        HighScore= PlayerPrefs.GetInt(NameScore);

        // The claimed flag is keyed by this GameObject's name, so each reward object needs a
        // distinct name.
        if (PlayerPrefs.GetInt(gameObject.name) == 1)
        {
            jaizeha.SetActive(false);
            tik.SetActive(true);
            // Removing the Button stops any further claims.
            Destroy(gameObject.GetComponent<Button>());
        }
        if (HighScore >= ScoreNeed)
        {
            Doresh.color = Color.yellow;
        }
        Rectxt.text =""+ScoreNeed;
        poltxt.text = "" + SekeReward;
        xptxt.text =  "" + XpReward;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void jaiizeBgir()
    {
        if (HighScore >= ScoreNeed)
        {
            Destroy(gameObject.GetComponent<Button>());
            // The sound comes from the parent's AudioSource.
            gameObject.transform.parent.gameObject.GetComponent<AudioSource>().Play();
            PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") + SekeReward);
            PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + XpReward);
            jaizeha.SetActive(false);
            tik.SetActive(true);
            PlayerPrefs.SetInt(gameObject.name, 1);
        }
    }
}
