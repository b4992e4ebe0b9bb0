/*
 * Treats a mouse or touch drag as a virtual joystick. The press point and the current point are
 * turned into world positions, and while the button is held, the reversed offset between them
 * moves player each physics step.
 */
using UnityEngine;

public class JoyStick : MonoBehaviour
{
    Vector2 pointA;
    Vector2 pointB;
    bool touchStart;
    public GameObject player;
    public int speed;
    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            pointA =
                Camera.main.ScreenToWorldPoint(
                    new Vector3(Input.mousePosition.x, Input.mousePosition.y, Camera.main.transform.position.z));
        }
        if (Input.GetMouseButton(0))
        {
            touchStart = true;
            pointB =
                Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, Camera.main.transform.position.z));
        }
        else { touchStart = false; }
    }

    private void FixedUpdate()
    {
       
        if (touchStart)
        {
            // ClampMagnitude caps the offset at length 1: a drag of (3, 4) becomes (0.6, 0.8), and
            // the reversal makes it (-0.6, -0.8).
            Vector2 offset = Vector2.ClampMagnitude(pointB - pointA, 1);
            MoveCharacter(offset * -1);
        }

    }
    void MoveCharacter(Vector2 direction)
    {
        player.transform.Translate(direction * speed * Time.deltaTime);
    }
}
