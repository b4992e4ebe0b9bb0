using UnityEngine;

/// <summary>
/// Shows the snow only while the stored ground skin is 1, and checks every frame.
/// </summary>
public class SnowShow : MonoBehaviour
{
    public GameObject Snow;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("ZaminMiveKhor") == 1)
        {
            Snow.SetActive(true);
        }
        else
        {
            Snow.SetActive(false);
        }
    }
}
