/*
 * Holds tooshe true while a Player-tagged collider is inside this trigger; batMove reads it to
 * choose chasing over wandering.
 */
using UnityEngine;

public class AgroAttack : MonoBehaviour
{
    public bool tooshe;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag=="Player")
        {
            tooshe = true;
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            tooshe = false;
        }
    }
}
