using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the saved count keyed by this object's name and hides itself when it drops below 1.
/// </summary>
public class CheckQorfeQaza : MonoBehaviour
{
    public Text txt;
    private string esmesh;
    void Start()
    {
        esmesh = gameObject.name;
    }

    void LateUpdate()
    {
        int x = PlayerPrefs.GetInt(esmesh);
        txt.text = "" + x;
        if (x < 1)
        { gameObject.SetActive(false); }
    }
}
