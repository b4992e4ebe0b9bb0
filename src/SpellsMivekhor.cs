/*
 * A pickup that applies its flagged effect to the MiveKhorMovement found at start, spawns partcl
 * and removes itself. A "tree" hit removes it without any effect.
 */
using UnityEngine;

public class SpellsMivekhor : MonoBehaviour
{
    public bool speedUp;
    public bool SpeedDown;
    public bool Double;
    public GameObject partcl;
    MiveKhorMovement plyr;
    // Start is called before the first frame update
    void Start()
    {
        plyr = FindObjectOfType<MiveKhorMovement>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            // The flags are checked separately, so if more than one is set, each of those effects
            // is applied.
            if (speedUp == true)
            {
                plyr.speedUp();
                Instantiate(partcl , transform.position,Quaternion.identity);
                Destroy(gameObject);
            }
            if (SpeedDown == true)
            {
                plyr.speedDown();
                Instantiate(partcl, transform.position, Quaternion.identity);
                Destroy(gameObject);
            }
            if (Double == true)
            {
                plyr.doubleScoree();
                Instantiate(partcl, transform.position, Quaternion.identity);
                Destroy(gameObject);
            }
        }
        else if (other.tag == "tree")
            {
            // Hitting a tree still plays the effect.
            Instantiate(partcl, transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
    }
}
