using UnityEngine;

public class RotMOve : MonoBehaviour
{
    public float speed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
        // speed is degrees per second around the z axis, scaled by frame time.
        transform.Rotate(new Vector3(0, 0, speed) * Time.deltaTime);
    }
}
