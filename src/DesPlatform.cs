/*
 * When an "Items"-tagged collider enters this trigger, destroys that collider's parent object,
 * which removes the whole item.
 */
using UnityEngine;

public class DesPlatform : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag=="Items")
        {
            Destroy(other.gameObject.transform.parent.gameObject);
        }
    }
}
