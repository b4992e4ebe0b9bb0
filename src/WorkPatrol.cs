/*
 * Walks the worker through MoveSpots in order, with the animator speed set to 1 while it moves. At
 * the last spot it stops the animation, shows klng, and starts triggering attack2 every 2 s. It
 * also activates caveworking and disables both itself and timeToOff. CaveShop and CaveWorking fill
 * MoveSpots and caveworking before enabling this component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WorkPatrol : MonoBehaviour
{
    public Transform[] MoveSpots;
    private Animator Anim;
    public float Speed;
    private int SpotNum;
    public GameObject klng,caveworking;

    void Start()
    {
        Anim = GetComponent<Animator>();
    }

    void Update()
    {
        transform.position = Vector3.MoveTowards(transform.position, MoveSpots[SpotNum].position, Speed * Time.deltaTime);
        if (Vector2.Distance(transform.position, MoveSpots[SpotNum].position) < .2f)
        {
            if (SpotNum < MoveSpots.Length - 1)
            {
                SpotNum++;
            }
            else
            {
                Anim.SetFloat("speed", 0);
                klng.SetActive(true);
                StartCoroutine("Kolang");
                caveworking.SetActive(true);
                // Disabling this component does not stop Kolang, which keeps repeating.
                GetComponent<WorkPatrol>().enabled = false;
                GetComponent<timeToOff>().enabled = false;
            }
        }
        else
        {
            Anim.SetFloat("speed", 1);
        }
    }

    private IEnumerator Kolang()
    {
        yield return new WaitForSeconds(2f);
        Anim.SetTrigger("attack2");
        StartCoroutine("Kolang");
    }
}
