/*
 * Wanders between randomly chosen MoveSpots, waiting StartWaitTime seconds after each arrival
 * before picking the next one.
 */
using UnityEngine;

public class Patroll : MonoBehaviour {

    public float Speed;
    public float StartWaitTime;
    private float WaitTime;

    public Transform[] MoveSpots;
    private int RandomSpot;

    Animator Anim;
    // Use this for initialization
    void Start ()
    {
        WaitTime = StartWaitTime;
        // Random.Range with int bounds excludes the maximum, so any index from 0 to Length-1 can
        // come up, including the spot just reached.
        RandomSpot = Random.Range(0, MoveSpots.Length);

        Anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update ()
    {
        transform.position = Vector3.MoveTowards(transform.position, MoveSpots[RandomSpot].position, Speed * Time.deltaTime);

        if(Vector2.Distance(transform.position, MoveSpots[RandomSpot].position) < 0.2f)
        {
            Anim.SetBool("move", false);
            if(WaitTime <= 0)
            {
                RandomSpot = Random.Range(0, MoveSpots.Length);
                WaitTime = StartWaitTime;
            }
            else
            {
                // The wait counts down only while the object is within 0.2 units of the spot.
                WaitTime -= Time.deltaTime;
            }
        }
        else
        {
            Anim.SetBool("move", true);
        }
	}
}
