/*
 * Gives a fish a random wander. A self-restarting coroutine picks a new direction every 1 to 4
 * seconds and flips the sprite to face it, while Update keeps the Rigidbody2D velocity at that
 * direction times speed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FishMove : MonoBehaviour
{
    public float speed;
    Vector2 Direction;
    Rigidbody2D rb;
    float zPos;
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();

        // The z scale is used as the size on all three axes; FishTouch reads the z scale to decide
        // whether a fish can be caught.
        zPos = transform.localScale.z;
        StartCoroutine("TimeToChange");
    }

    void Update()
    {
        rb.velocity = Direction * speed;
    }


    public IEnumerator TimeToChange()
    {

        // Components are not normalised, so the real speed ranges from 0 to about 1.41 times
        // speed.
        Direction = new Vector2(Random.Range(-1f, 1f), Random.Range(-1f, 1f));
        if(Direction.x < 0)
        {
            transform.localScale = new Vector3(zPos,zPos,zPos);
        }else if(Direction.x > 0)
        {
            transform.localScale = new Vector3(-zPos, zPos, zPos);
        }
        
        yield return new WaitForSeconds(Random.Range(1f,4f));
        StartCoroutine("TimeToChange");
    }
}
