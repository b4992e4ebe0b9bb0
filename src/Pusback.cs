/*
 * Knocks its own body away from a player who enters; the normalized direction makes the impulse
 * equal speed at any distance.
 */
using UnityEngine;

public class Pusback : MonoBehaviour
{
    public float speed;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag=="Player")
        {
            GetComponent<Rigidbody2D>().AddForce((transform.position - other.transform.position).normalized * speed, ForceMode2D.Impulse);
        }
    }
}
