/*
 * Buys whichever upgrade slot is currently selected: BazoBandSlct.entkhab copies its material
 * costs, save keys and its own reference into this component and sets Selected. Update reloads the
 * owned counts from PlayerPrefs every frame. Buy spends them only while a selection is active,
 * then saves the new value under Esm and sets the slot's flag to 1.
 */
using UnityEngine;

public class BazoBandBuy : MonoBehaviour {

    public int Ahn;
    public int Tala;
    public int Almas;
    public int Iradium;
    public int Pol;

    /// <summary>
    /// CurMat and MatName are parallel: entry i holds the count saved under key MatName[i]. Buy
    /// reads indices 0 to 4, so both need at least five entries.
    /// </summary>
    [HideInInspector]
    public int[] CurMat;
    [HideInInspector]
    public string[] MatName;

    public int Adad;

    public string Esm;
    public string EsmItem;

    [HideInInspector]
    public BazoBandSlct bazoSlct;

    public bool Selected;

    AudioSource Seda;

    public ManageTabrMabar Plyr;

    // Use this for initialization
    void Start ()
    {
        Seda = GetComponent<AudioSource>();
	}

    private void Update()
    {
        for (int i = 0; i < CurMat.Length; i++)
        {
            CurMat[i] = PlayerPrefs.GetInt(MatName[i]);
        }
    }

    public void Buy()
    {
        // Costs map by index: 0 Ahn, 1 Tala, 2 Almas, 3 Pol, 4 Iradium. For example, owning 10 at
        // index 0 against an Ahn of 12 blocks the whole purchase.
        if (CurMat[0] >= Ahn && CurMat[1] >= Tala && CurMat[2] >= Almas && CurMat[3] >= Pol && CurMat[4] >= Iradium && Selected == true)
        {
            CurMat[0] -= Ahn;
            CurMat[1] -= Tala;
            CurMat[2] -= Almas;
            CurMat[3] -= Pol;
            CurMat[4] -= Iradium;

            for (int i = 0; i < CurMat.Length; i++)
            {
                PlayerPrefs.SetInt(MatName[i], CurMat[i]);
            }

            PlayerPrefs.SetInt(Esm, Adad);

            PlayerPrefs.SetInt(EsmItem, 1);

            // EsmItem is the slot's object name, just saved as 1, so Tamam now disables that
            // slot's button and the slot component itself.
            bazoSlct.Tamam();

            bazoSlct.Doresh.transform.position = new Vector3(-670, 970, 0);
            Selected = false;

            Seda.Play();

            Plyr.CheckTabarMabarCustom();
        }
    }

}
