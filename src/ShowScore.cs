using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the stored int named by esm every frame.
/// </summary>
public class ShowScore : MonoBehaviour
{
    Text txt;
    public string esm;
    // Start is called before the first frame update
    void Start()
    {
        txt = GetComponent<Text>();
        // Both round scores are set back to zero whenever a ShowScore starts, so each scene load
        // begins a fresh round.
        PlayerPrefs.SetInt("MiveKhorScore", 0);
        PlayerPrefs.SetInt("ScoreMorcheKoshi", 0);
    }

 

    // Update is called once per frame
    void LateUpdate()
    {
     
            txt.text = PlayerPrefs.GetInt(esm) + "";
       
    }
}
