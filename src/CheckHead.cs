/*
 * Hides this GameObject at start unless the PlayerPrefs count stored under esm has reached
 * tedadNeed.
 */
using UnityEngine;

public class CheckHead : MonoBehaviour
{
    public int tedad;
    public int tedadNeed;
    public string esm;
    void Start()
    {
        tedad = PlayerPrefs.GetInt(esm);
        if (tedad < tedadNeed)
        {
            gameObject.SetActive(false);
        }
    }

}
