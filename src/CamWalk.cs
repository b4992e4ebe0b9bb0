/*
 * Moves the object by 0.1 units each frame while A, D, S or W is held, and always pins z at -10.
 * Keys held together combine, so A plus W moves by (-0.1, +0.1). The step is per frame, so the
 * speed depends on frame rate.
 */
using UnityEngine;

public class CamWalk : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKey(KeyCode.A))
        {
            transform.position = new Vector3(transform.position.x - 0.1f,transform.position.y,-10);
        }
        if (Input.GetKey(KeyCode.D))
        {
            transform.position = new Vector3(transform.position.x + 0.1f, transform.position.y, -10);
        }
        if (Input.GetKey(KeyCode.S))
        {
            transform.position = new Vector3(transform.position.x, transform.position.y - 0.1f, -10);
        }
        if (Input.GetKey(KeyCode.W))
        {
            transform.position = new Vector3(transform.position.x, transform.position.y + 0.1f, -10);
        }
    }
}
