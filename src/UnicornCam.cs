/*
 * Follows the target upward only, keeping x at 0 and z at -10, so the camera never moves down.
 */
using UnityEngine;

public class UnicornCam : MonoBehaviour
{
    public Transform target;
    public float SmoothSpeed;

    private void LateUpdate()
    {
        // A target below the camera leaves it in place.
        if (target.position.y> transform.position.y)
        {
            Vector3 desirePos = new Vector3(0, target.position.y, -10);
              transform.position = desirePos;

        }
    }

}
