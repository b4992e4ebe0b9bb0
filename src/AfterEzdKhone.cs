using UnityEngine;

public class AfterEzdKhone : MonoBehaviour
{
    public DoorHome doorHome;

    // Start is called before the first frame update
    void Start()
    {
        // Return door leads to the level one below the saved Home value.
        doorHome.lvlName = "Kolbe lvl" + (PlayerPrefs.GetInt("Home") - 1);
        PlayerPrefs.SetFloat("PosXMap", 0);
        PlayerPrefs.SetFloat("PosYMap", 0);
    }
}
