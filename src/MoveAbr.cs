/*
 * Randomly flips this sprite at start, then moves it horizontally at speed units per second. A
 * negative speed moves it left.
 */
using UnityEngine;

public class MoveAbr : MonoBehaviour
{
    public float speed;
    int randomFlip;


    void Start()
    {
        // The values 0, 1 and 2 mean flip X, flip Y or no flip, each with a one-in-three chance.
        randomFlip = Random.Range(0, 3);
        if (randomFlip == 0)
        {
            GetComponent<SpriteRenderer>().flipX = true;
        }
        else if (randomFlip == 1)
        {
            GetComponent<SpriteRenderer>().flipY = true;
        }
    }

    void Update()
    {
        transform.position = new Vector2(transform.position.x + speed * Time.deltaTime, transform.position.y);
    }
}
