/*
 * Works as an on-screen joystick: press and drag turn the touch point inside the background image
 * into InputDir, with a length of at most 1, move the knob image and flip the player or the mount
 * to face the drag. Update picks between walking and riding and sets animator parameters,
 * rigidbody constraints and mount button visibility to match. FixedUpdate applies InputDir as
 * velocity, scaled by speed on foot or by 13 while riding. speed follows speedAsli except while
 * the player attacks, when both speed and the input are zeroed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class JoyStick2 : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
{
    Image BgImage;
    public Image JoystickImage;
    public float offset;
    public Rigidbody2D Player;
    public Vector3 InputDir { get; set; }
    Transform PlayerTransform;
    public float speed;
    public float speedAsli;
    public Animator Anim;
    public float S;
    public float SAsb;
    public Color def;
    public Color hide;
    float zPos;
    float zposAsb;
    JoyStick joy;
    Player plyrCod;
    public bool rast;
    Player plyr;
    public GameObject Asb;
    public GameObject asbBtn;
    public GameObject editAsb;
    Rigidbody2D AsbRigid;
    Animator AsbAnim;
    public bool Riding;
    ///////////MAP////////////
    public bool Map;
    SvarShodnAsb svarCode;
    private void Start()
    {
        Player = FindObjectOfType<Player>().gameObject.GetComponent<Rigidbody2D>();
        PlayerTransform = FindObjectOfType<Player>().gameObject.transform;
        Anim = FindObjectOfType<Player>().gameObject.GetComponent<Animator>();
        svarCode = FindObjectOfType<SvarShodnAsb>();
        speed = speedAsli;
        Player = Player.GetComponent<Rigidbody2D>();
        // zPos is the scale magnitude used whenever the player is flipped.
        zPos = 0.32f;
        BgImage = GetComponent<Image>();
        InputDir = Vector2.zero;
        joy = FindObjectOfType<JoyStick>();
        plyrCod = FindObjectOfType<Player>();
        if (plyrCod == null) { Debug.Log("nist"); }
        // AsbRigid and AsbAnim are only assigned here, so the riding code in Update and
        // FixedUpdate relies on Map being set.
        if(Map == true)
        {
            zposAsb = Asb.transform.localScale.z;
            AsbRigid = Asb.GetComponent<Rigidbody2D>();
            AsbAnim = Asb.GetComponent<Animator>();
        }
    }
    public void OnDrag(PointerEventData eventData)
    {
        Vector2 pos = Vector2.zero;
        float width = BgImage.rectTransform.sizeDelta.x;
        float heigjt = BgImage.rectTransform.sizeDelta.y;
        // pos comes back in the rect's local space, and dividing by the size scales it: a point
        // (50, 25) in a 200x100 rect gives (0.25, 0.25).
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(BgImage.rectTransform, eventData.position, eventData.pressEventCamera, out pos))
        {
            pos.x /= width;
            pos.y /= heigjt;
            InputDir = new Vector3(pos.x, pos.y);
            // Longer vectors are normalized, so (0.9, 0.9), with a length of about 1.27, becomes
            // about (0.71, 0.71).
            InputDir = InputDir.magnitude > 1 ? InputDir.normalized : InputDir;
            // With width 200 and offset 4, full right input puts the knob 50 units right.
            JoystickImage.rectTransform.anchoredPosition = new Vector2(InputDir.x * (width / offset), InputDir.y * (heigjt / offset));
            // The 0.5-unit thresholds leave a small dead zone where facing stays as it was.
            if (JoystickImage.rectTransform.anchoredPosition.x > 0.5f)
            {
                if (Riding == false)
                {
                    // A rightward drag makes the player's x scale negative and sets rast; while
                    // riding, Asb is flipped instead, using its own scale from zposAsb.
                    PlayerTransform.localScale = new Vector3(-zPos, zPos, zPos);
                    rast = true;
                }
                else
                {
                    Asb.transform.localScale = new Vector3(-zposAsb, zposAsb, zposAsb);
                }

            }
            if (JoystickImage.rectTransform.anchoredPosition.x < -0.5f)
            {
                if (Riding == false)
                {
                    PlayerTransform.localScale = new Vector3(zPos, zPos, zPos);
                    rast = false;
                }
                else
                {
                    Asb.transform.localScale = new Vector3(zposAsb, zposAsb, zposAsb);
                }
            }
        }

    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // A press is handled as a drag so the knob jumps to the touch point at once.
        OnDrag(eventData);
    }




    public void OnPointerUp(PointerEventData eventData)
    {
        // Zeroing the input makes FixedUpdate stop the body on the next physics step.
        InputDir = Vector2.zero;
        JoystickImage.rectTransform.anchoredPosition = Vector2.zero;
    }
    void Update()
    {
        if (Riding == true)
        {
            // While riding, the player's own body is held still and the mount takes the input.
            speed = 0;
            Player.velocity = Vector2.zero;
            Anim.SetFloat("speed", 0);
            AsbRigid.constraints = RigidbodyConstraints2D.None;
            // This second assignment replaces the first, leaving only rotation frozen and
            // releasing the position lock set while on foot.
            AsbRigid.constraints = RigidbodyConstraints2D.FreezeRotation;
            // Multi is the speed divided by 4, so 8 units per second gives 2.
            SAsb = AsbRigid.velocity.magnitude / 4f;
            AsbAnim.SetFloat("speed", AsbRigid.velocity.magnitude);
            AsbAnim.SetFloat("Multi", SAsb);
            // Any motion, diagonal like (3,-3) too, hides the button.
            if (AsbRigid.velocity.magnitude > 0)
            {
                asbBtn.SetActive(false);
                if (editAsb)
                {
                    editAsb.SetActive(false);
                }
            }
            else
            {
                asbBtn.SetActive(true);
                // While the mount stands still, SetPos is called on every frame.
                svarCode.SetPos();
                if (editAsb)
                {
                    editAsb.SetActive(true);
                }
            }
        }
        else
        {
            if(Map == true)
            {
                // On foot, the mount is frozen in place.
                AsbRigid.constraints = RigidbodyConstraints2D.FreezeRotation | RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezePositionY;
            }
         
            // The input is cleared on each frame of an attack, so the player stays put until
            // Attacking ends and speed returns to speedAsli.
            if (plyrCod.Attacking == true)
            {
                InputDir = Vector2.zero;
                speed = 0;

            }
            else
            {
                speed = speedAsli;
            }
            S = Player.velocity.magnitude / 4f;
            Anim.SetFloat("speed", Player.velocity.magnitude);
            Anim.SetFloat("Multi", S);

        }
        // The joystick background uses def while there is input and hide otherwise.
        if (InputDir != Vector3.zero)
        {
            GetComponent<Image>().color = def;
        }
        else
        {
            GetComponent<Image>().color = hide;
        }
    }
    private void FixedUpdate()
    {
        if (Riding == true)
        {
            // Riding uses a fixed 13 instead of speed, so boosts to speedAsli don't change it.
            AsbRigid.velocity = InputDir * 13;
        }
        else
        {
            // Full input at speed 6 gives 6 units per second.
            Player.velocity = InputDir * speed;
        }
       
    }
}
