/*
 * Calls Nshon on an entering collider's Visible component and Qeyb on it when it leaves.
 */
using UnityEngine;

public class CheckTree : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        other.GetComponent<Visible>().Nshon();
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        other.GetComponent<Visible>().Qeyb();
    }
}
