using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The current level's balloon count, shown in this Text every frame.
/// </summary>
public class TedadBadkonak : MonoBehaviour
{
public int Tdad;
    Text Txt;
    // Start is called before the first frame update
    void Start()
    {
        Txt = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        Txt.text = "" + Tdad;
    }
}
