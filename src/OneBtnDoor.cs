/*
 * Shows btn while this trigger overlaps a Door-tagged collider and JoyStick2 is not riding, and
 * keeps that door's DoorHome. OpenUp then calls OpenDoor on it. Leaving the door clears both.
 */
using UnityEngine;

public class OneBtnDoor : MonoBehaviour
{
    DoorHome dorcode;
    public GameObject btn;

    JoyStick2 joy;
    void Start()
    {        
        joy = FindObjectOfType<JoyStick2>();
    }

    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.tag == "Door" && !joy.Riding)
        {
            dorcode = other.GetComponent<DoorHome>();
            btn.SetActive(true);
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Door")
        {
            dorcode = null;
            btn.SetActive(false);
        }
    }
    public void OpenUp()
    {
        dorcode.OpenDoor();
    }
}
