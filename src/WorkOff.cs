/*
 * Walks this object toward pos at Speed units per second, with the animator speed set to 1. It
 * deactivates the object once it is within 0.2 units. timeToOff enables this component at hour 20.
 */
using UnityEngine;

public class WorkOff : MonoBehaviour
{
    public Transform pos;
    public float Speed;
    private Animator Anim;
    void Start()
    {
        Anim = GetComponent<Animator>();
    }

    void Update()
    {
        transform.position = Vector3.MoveTowards(transform.position, pos.position, Speed * Time.deltaTime);
        if (Vector2.Distance(transform.position, pos.position) < .2f)
        {
            this.gameObject.SetActive(false);
        }
        else
        {
            Anim.SetFloat("speed", 1);
        }
    }
}
