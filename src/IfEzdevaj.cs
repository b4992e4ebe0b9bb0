/*
 * When the saved int under Esm is 1, Adm is shown, or hidden if KhoneBbash is set. Any other value
 * leaves Adm untouched.
 */
using UnityEngine;

public class IfEzdevaj : MonoBehaviour
{
    public string Esm;
    public GameObject Adm;
    public bool KhoneBbash;

    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt(Esm) == 1)
        {
            if (!KhoneBbash)
            {
                Adm.SetActive(true);
            }
            else
            {
                Adm.SetActive(false);
            }
        }
    }
}
