using UnityEngine;

/// <summary>
/// Faces the object along its horizontal motion, keeping scale uniform at the absolute z scale.
/// </summary>
public class animationFloat : MonoBehaviour
{
    public float zPos;
    float oldPos;
    // Start is called before the first frame update
    void Start()
    {
        oldPos = transform.position.x;
        zPos = Mathf.Abs(transform.localScale.z);
    }

    // Update is called once per frame
    void Update()
    {
        var newPos = transform.position.x;
       float movement = newPos - oldPos;
        // Ignores jitter under 0.01 units per frame so the facing does not flicker.
        if (Mathf.Abs(movement) > 0.01f)
        {
            // Moving right gives negative x scale, left positive, matching JoyStick2.
            transform.localScale = new Vector3(Mathf.Sign(movement) * -zPos, zPos, zPos);
        }
        oldPos = newPos;
        
    }
}
