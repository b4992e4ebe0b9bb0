/*
 * Removes this object at start when the saved value under Esm is 0, which includes a key that was
 * never set.
 */
using UnityEngine;

public class CheckHemayat : MonoBehaviour
{
    public string Esm;
    void Start()
    {
        if(PlayerPrefs.GetInt(Esm) == 0)
        {
            Destroy(this.gameObject);
        }
    }
}
