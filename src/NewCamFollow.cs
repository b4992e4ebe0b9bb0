/*
 * Snaps the camera onto pleyr in Start, then eases toward it with SmoothDamp. X and y use separate
 * smoothing times, and the velocity is kept across frames. Z is always set to -12.
 */
using UnityEngine;

public class NewCamFollow : MonoBehaviour
{
    private Vector2 vlocity;
    public float smoothTimeY;
    public float smoothTimeX;
    public GameObject pleyr;

    private void Start()
    {
        transform.position = new Vector3(pleyr.transform.position.x, pleyr.transform.position.y, transform.position.z);
    }
    private void LateUpdate()
    {
        float posX = Mathf.SmoothDamp(transform.position.x, pleyr.transform.position.x, ref vlocity.x, smoothTimeX);
        float posY = Mathf.SmoothDamp(transform.position.y, pleyr.transform.position.y, ref vlocity.y, smoothTimeY);
        transform.position = new Vector3(posX, posY, -12);
    }
}
