/*
 * Each frame, after Update, copies MainCam's orthographic size onto this object's camera so the
 * two zoom together.
 */
using UnityEngine;

public class FixZoom : MonoBehaviour
{
    public Camera MainCam;

    private void LateUpdate()
    {
        GetComponent<Camera>().orthographicSize = MainCam.orthographicSize;
    }
}
