/*
 * Switches into and out of a fixed farm view. OpenFarms saves the player position and camera zoom,
 * moves player and camera to set points, freezes the player body and turns off camera follow and
 * pan-zoom. It also stops the joystick and swaps the main buttons for the farm UI. CloseFarm puts
 * back the saved values, so it must follow an OpenFarms call.
 */
using UnityEngine;
using UnityEngine.UI;

public class OpenBarfiFarm : MonoBehaviour
{
    /// <summary>
    /// The zoom is replaced by the camera's real size on each open; 17 is only the value before the
    /// first one.
    /// </summary>
    private float DefZoom = 17;
    Vector3 defPlayerPos;
    Vector3 defDogPos;
    public GameObject Player;
    public GameObject Cam;
    public GameObject farmUI;
    public GameObject Btns;
    public GameObject Hosky;

    public Transform PlayerPos;
    public Transform camPos;

    public float CamZoom;

    Rigidbody2D playerRigid;

    public JoyStick2 joy;
    void Start()
    {
        playerRigid = Player.GetComponent<Rigidbody2D>();
    }

    public void OpenFarms()
    {
        defPlayerPos = Player.transform.position;
        Player.transform.position = PlayerPos.position;

        playerRigid.constraints = RigidbodyConstraints2D.FreezeAll;

        DefZoom = Cam.GetComponent<Camera>().orthographicSize;
        Cam.transform.position = camPos.position;
        Cam.GetComponent<NewCamFollow>().enabled = false;
        Cam.GetComponent<panZoom>().enabled = false;
        Cam.GetComponent<Camera>().orthographicSize = CamZoom;

        // The joystick input, knob, speed, body velocity and walk animation are all zeroed so the
        // player does not drift or animate while the farm is open.
        joy.InputDir = Vector2.zero;
        joy.JoystickImage.rectTransform.anchoredPosition = Vector2.zero;
        joy.speed = 0;
        joy.Player.velocity = Vector2.zero;
        joy.Anim.SetFloat("speed", 0);

        Btns.SetActive(false);
        farmUI.SetActive(true);
    }
    public void CloseFarm()
    {
        Player.transform.position = defPlayerPos;

        playerRigid.constraints = RigidbodyConstraints2D.None;
        // Only this second assignment stays in effect, leaving just rotation frozen.
        playerRigid.constraints = RigidbodyConstraints2D.FreezeRotation;


        Cam.GetComponent<NewCamFollow>().enabled = true;
        Cam.GetComponent<panZoom>().enabled = true;
        Cam.GetComponent<Camera>().orthographicSize = DefZoom;

        Btns.SetActive(true);
        farmUI.SetActive(false);

        // Restores the joystick speed from its speedAsli value, since OpenFarms set it to 0.
        joy.speed = joy.speedAsli;
    }
}
