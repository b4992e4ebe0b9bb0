/*
 * On a player touch, adds Adad to the saved "xp" and removes the pickup. On a "tree" touch, it
 * removes the pickup without giving xp.
 */
using UnityEngine;

public class XpMiveKhor : MonoBehaviour
{
    public GameObject partcl;
    public int Adad;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            // The xp is written straight to PlayerPrefs, so it persists even if the run ends.
            PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + Adad);
            Instantiate(partcl , transform.position,Quaternion.identity);
            Destroy(gameObject);
        }
        else if (other.tag == "tree")
        {
            Instantiate(partcl, transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
    }
}
