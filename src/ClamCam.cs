/*
 * Each frame, clamps the object's x and y into the MinX–MaxX and MinY–MaxY box and leaves z
 * unchanged.
 */
using UnityEngine;

public class ClamCam : MonoBehaviour
{
    public float MinX, MaxX, MinY, MaxY;
    private void Update()
    {
        transform.position = new Vector3(Mathf.Clamp(transform.position.x, MinX, MaxX), Mathf.Clamp(transform.position.y, MinY, MaxY), transform.position.z);
    }
}
