/*
 * Copies nine seed counters from PlayerPrefs into public int fields every frame, so the Inspector
 * and other components see current values. A key that was never saved reads as 0. Each field
 * mirrors exactly one key.
 */
using UnityEngine;

public class CheckSeeds : MonoBehaviour
{
    public int BeetSeed;
    public int HavijSeed;
    public int GojeSeed;
    public int kahooSeed;
    public int SibZaminiSeed;
    public int SirSeed;
    public int khiarSeed;
    public int GandomSeed;
    public int FelfelSeed;
    // Update is called once per frame
    void Update()
    {
        // Because this polls each frame, a count changed through PlayerPrefs shows here one frame
        // later at most.
        BeetSeed = PlayerPrefs.GetInt("BazreBeet");
        HavijSeed = PlayerPrefs.GetInt("BazreHavij");
        GojeSeed = PlayerPrefs.GetInt("BazreGoje");
        kahooSeed = PlayerPrefs.GetInt("BazreKahoo");
        SibZaminiSeed = PlayerPrefs.GetInt("BazreSibZamini");
        SirSeed = PlayerPrefs.GetInt("BazreSir");
        khiarSeed = PlayerPrefs.GetInt("BazreKhiar");
        GandomSeed = PlayerPrefs.GetInt("BazreWheat");
        FelfelSeed = PlayerPrefs.GetInt("BazreFelfel");
    }
}
