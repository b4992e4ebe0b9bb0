/*
 * Hides this roof sprite while a collider tagged Player is inside its trigger, and shows it again
 * when that collider leaves.
 */
using UnityEngine;

public class SaqfBarn : MonoBehaviour
{
    private SpriteRenderer Saqf;
    private void Awake()
    {
        // Cached once in Awake so the trigger callbacks need no lookup.
        Saqf = GetComponent<SpriteRenderer>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player"){
            Saqf.enabled = false;
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            Saqf.enabled = true;
        }
    }
}
