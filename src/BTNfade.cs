/*
 * Enables a button and its fade animation while the player is inside this trigger and not riding;
 * leaving the trigger turns both off even while riding.
 */
using UnityEngine;
using UnityEngine.UI;

public class BTNfade : MonoBehaviour {
    public Animator Anim;
    public bool BoxCOll;
    private JoyStick2 joy;
    public Button btnn;
    void Awake () {
		joy = FindObjectOfType<JoyStick2> ();
        btnn.enabled = false;
    }
    void OnTriggerEnter2D (Collider2D other) {
        if (other.tag == "Player" && !joy.Riding) {
            btnn.enabled = true;
            Anim.SetBool("fade" , true);
		}
	}
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            btnn.enabled = false;
            Anim.SetBool("fade", false);
        }
    }
}
