/*
 * Wakes objects tagged Enemy through checkBat.Faal when they enter this trigger and puts them back
 * to sleep with QeirFaal when they leave.
 */
using UnityEngine;

public class PlyrChecjBat : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Enemy")
        {
            other.GetComponent<checkBat>().Faal();
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Enemy")
        {
            other.GetComponent<checkBat>().QeirFaal();
        }
    }
}
