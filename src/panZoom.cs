/*
 * Pinch-zooms the camera when exactly two touches are down and the player is not attacking. It
 * compares the finger distance now with the distance one frame earlier, and shrinks the
 * orthographic size as the fingers spread apart. For example, fingers going from 300 to 400 pixels
 * apart give 100 × 0.01 × 1.2 = 1.2. That amount is taken off the size, which is then clamped to
 * ZoomOutMin–zoomOutMax.
 */
using UnityEngine;

public class panZoom : MonoBehaviour
{

    private Player plyr;
    public float ZoomOutMin = 2f;
    public float zoomOutMax = 21.6f;
    private Camera cam;

    void Start()
    {
        plyr = FindObjectOfType<Player>();
        cam = GetComponent<Camera>();
    }

    void LateUpdate()
    {
        zoomCamThings();
    }

    void zoom(float increment)
    {
        cam.orthographicSize = Mathf.Clamp(Camera.main.orthographicSize - increment*1.2f, ZoomOutMin, zoomOutMax);
    }

    private void zoomCamThings()
    {
        if (Input.touchCount == 2 && !plyr.Attacking)
        {
            Touch touchZero = Input.GetTouch(0);
            Touch touchOne = Input.GetTouch(1);
            Vector2 touchZeroLastPos = touchZero.position - touchZero.deltaPosition;
            Vector2 touchOneLastPos = touchOne.position - touchOne.deltaPosition;
            float prevmagnitude = (touchZeroLastPos - touchOneLastPos).magnitude;
            float currentmagnitude = (touchZero.position - touchOne.position).magnitude;
            float difference = currentmagnitude - prevmagnitude;
            zoom(difference * 0.01f);

        }
    }
}
