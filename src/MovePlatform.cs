using UnityEngine;

/// <summary>
/// Moves the platform back and forth between x = -30 and x = 30.
/// </summary>
public class MovePlatform : MonoBehaviour
{
    public float speed;
    public bool MoveLeft;

    // Start is called before the first frame update
    void Start()
    {
    
    }

    // Update is called once per frame
    void Update()
    {
        if (MoveLeft == true)
        {
            transform.Translate(Vector3.left * speed * Time.deltaTime);
        }

        else if (MoveLeft == false)
        {
            transform.Translate(Vector3.right * speed * Time.deltaTime);
        }

        // The direction flips only past the bounds, so a platform that starts outside them first
        // moves back toward them.
        if (transform.position.x <= -30) { MoveLeft = false; }
        if (transform.position.x >= 30) { MoveLeft = true; }
    }
}
