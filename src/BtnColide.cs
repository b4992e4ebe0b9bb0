/*
 * Shows btn while a collider tagged Player is inside this 2D trigger, and hides it again when that
 * collider leaves.
 */
using UnityEngine;

public class BtnColide : MonoBehaviour
{
    public GameObject btn;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            btn.SetActive(true);
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            btn.SetActive(false);
        }
    }
}
