/*
 * Enters and leaves a close-up puzzle view. OpenPuzzle stops the camera from following and
 * panning, saves its orthographic size, applies Zoom, and moves the camera to Pos and the player
 * to playerpos. It also stops joystick input, movement and the walk animation, hides the controls
 * and resets the boost. ClosePuzzle puts the camera and controls back only after an open, so a
 * second call does nothing.
 */
using UnityEngine;

public class puzlleOpen : MonoBehaviour {
    public GameObject PlayerCam;
    public GameObject Plyer;
    public GameObject btns;
    public Vector3 Pos;
    public Vector3 playerpos;
    public GameObject btn;
    private float DefZoom;
    public float Zoom;
    JoyStick2 joy;
    BoostActivate bost;
    bool Opened;
    void Start () {
        bost = FindObjectOfType<BoostActivate> ();
        joy = FindObjectOfType<JoyStick2> ();

    }
    public void OpenPuzzle () {
        PlayerCam.GetComponent<NewCamFollow> ().enabled = false;
        PlayerCam.GetComponent<panZoom> ().enabled = false;
        // The current size must be saved before Zoom replaces it, because ClosePuzzle puts it
        // back.
        DefZoom = PlayerCam.GetComponent<Camera> ().orthographicSize;
        PlayerCam.GetComponent<Camera> ().orthographicSize = Zoom;
        PlayerCam.transform.position = Pos;
        Plyer.transform.position = playerpos;
        joy.InputDir = Vector2.zero;
        joy.JoystickImage.rectTransform.anchoredPosition = Vector2.zero;
        joy.Player.velocity = Vector2.zero;
        joy.Anim.SetFloat ("speed", 0);
        btns.SetActive (false);
        btn.SetActive (false);
        bost.reset ();
        Opened = true;
    }
    public void ClosePuzzle () {
        if (Opened) {
            PlayerCam.GetComponent<NewCamFollow> ().enabled = true;
            PlayerCam.GetComponent<panZoom> ().enabled = true;
            PlayerCam.GetComponent<Camera> ().orthographicSize = DefZoom;
            btns.SetActive (true);
            btn.SetActive (true);
            Opened = false;
        }

    }
}
