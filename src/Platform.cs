/*
 * Bounces the player when it lands on this platform, optionally breaking the platform, and pops
 * "Cow"-tagged objects that hit it.
 */
using UnityEngine;

public class Platform : MonoBehaviour
{
    public float JumpForce;
    public bool Des;
    public GameObject Partcl;

    void OnCollisionEnter2D(Collision2D coll)
    {
       // Only a player contact whose relative y velocity is zero or negative causes a bounce.
       if (coll.relativeVelocity.y <= 0&& coll.gameObject.tag == "Player")
        {
            Rigidbody2D Rb = coll.collider.GetComponent<Rigidbody2D>();
            AudioSource sFX = coll.collider.GetComponent<AudioSource>();
            if (Rb != null)
            {
                Vector2 temp = Rb.velocity;
                // Setting y outright, instead of adding to it, makes every bounce the same height
                // whatever the fall speed.
                temp.y = JumpForce;
                Rb.velocity = temp;
                sFX.pitch = Random.Range(0.8f, 1.2f);
                sFX.Play();
                // With Des set, the platform breaks after a single bounce.
                if (Des == true)
                {
                    Instantiate(Partcl, transform.position, Quaternion.Euler(new Vector3(-90, 0, 0)));
                    Destroy(gameObject);
                }
            }
        }
        if (coll.relativeVelocity.y <= -0.1 && coll.gameObject.tag == "Cow")
        {
            // badkonak.Des counts the object and removes it.
            coll.gameObject.GetComponent<badkonak>().Des();
        }
    }

}
