/*
 * Converts a material into xp. Each Asiab spends tedadNeed of the saved material and adds xp, then
 * refreshes the label and the xp progress text.
 */
using UnityEngine;
using UnityEngine.UI;

public class XpSaz : MonoBehaviour {

    private int tedad;
    public string EsmMat;
    public int tedadNeed;
    public int xp;

    public Text txt;

    public Text ardtedd;

    int level;
    int XpNeed;

    AudioSource Seda;

	// Use this for initialization
	void Start ()
    {
        checkTxt();
        Seda = GetComponent<AudioSource>();
    }

    void checkTxt()
    {
        tedad = PlayerPrefs.GetInt(EsmMat);
        txt.text = tedad + " (" + tedadNeed + ")";

        if (tedad >= tedadNeed)
        {
            txt.color = Color.white;
        }
        else
        {
            txt.color = Color.red;
        }

        level = PlayerPrefs.GetInt("level");
        // The threshold grows linearly; level 2 needs 50 + 215*2 = 480 xp.
        XpNeed = 50 + 215 * level;
        ardtedd.text = PlayerPrefs.GetInt("xp") + " / " + XpNeed;
    }

    public void Asiab()
    {
        // tedad is reloaded only in checkTxt, at Start and after each conversion.
        if (tedad >= tedadNeed)
        {
            tedad -= tedadNeed;

            PlayerPrefs.SetInt(EsmMat, tedad);
            Seda.pitch = Random.Range(0.9f, 1.1f);
            Seda.Play();
            PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + xp);
            
            checkTxt();
        }
    }
}
