/*
 * Shows btn while a collider tagged Tag stays in the trigger, provided the player isn't riding or
 * Dog is set. Hides it when such a collider leaves.
 */
using UnityEngine;

public class DecectFishSpot : MonoBehaviour
{
    public GameObject btn;
    public string Tag;
    JoyStick2 joy;
    public bool Dog;
    // Start is called before the first frame update
    void Start()
    {
        joy = FindObjectOfType<JoyStick2>();
    }
    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.tag == Tag && joy.Riding == false)
        {
            btn.SetActive(true);
        }
        if(other.tag == Tag && Dog == true)
        {
            btn.SetActive(true);
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == Tag)
        {
            btn.SetActive(false);
        }
    }
}
