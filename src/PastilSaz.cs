/*
 * Crafts one product from several materials. LateUpdate reloads each material count from
 * PlayerPrefs into tedad, shows it beside its requirement in white or red, and shows the product
 * count. Asiab spends the requirements, then adds one product, one to the product's " Achiv"
 * counter and 5 xp.
 */
using UnityEngine;
using UnityEngine.UI;

public class PastilSaz : MonoBehaviour {

    public int[] tedad;
    public string[] EsmMat;
    public string EsmMahsol;

    public int[] tedadNeed;

    public Text[] txt;
    public Text TxtMahsol;

    public AudioSource Seda;

    // Use this for initialization
    void Start()
    {
        Seda = GetComponent<AudioSource>();
    }

    private void LateUpdate()
    {
        for (int i = 0; i < tedad.Length; i++)
        {
            tedad[i] = PlayerPrefs.GetInt(EsmMat[i]);
            // tedad, EsmMat, tedadNeed and txt are parallel by index; for example, 3 owned of 5
            // needed reads "3 (5)" in red.
            txt[i].text = tedad[i] + " (" + tedadNeed[i] + ")";

            if (tedad[i] >= tedadNeed[i])
            {
                txt[i].color = Color.white;
            }
            else
            {
                txt[i].color = Color.red;
            }
        }

        TxtMahsol.text = "x" + PlayerPrefs.GetInt(EsmMahsol);
    }

    public void Asiab()
    {
        // Every material is checked before any is subtracted.
        bool enough = true;
        for (int i = 0; i < tedad.Length; i++)
        {
            enough = enough && tedad[i] >= tedadNeed[i];
        }
        if (enough)
        {
            for (int i = 0; i < tedad.Length; i++)
            {
                // Asiab works from the counts loaded in the last LateUpdate rather than rereading
                // PlayerPrefs.
                tedad[i] -= tedadNeed[i];

                PlayerPrefs.SetInt(EsmMat[i], tedad[i]);
            }
            Seda.pitch = Random.Range(0.9f, 1.1f);
            Seda.Play();
            PlayerPrefs.SetInt(EsmMahsol, PlayerPrefs.GetInt(EsmMahsol) + 1);
            PlayerPrefs.SetInt(EsmMahsol + " Achiv", PlayerPrefs.GetInt(EsmMahsol + " Achiv") + 1);
            PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 5);
        }
    }
}
