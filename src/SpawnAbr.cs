/*
 * Cycles through the Abrs pool every 15 seconds. Each step activates the next object and places
 * the one after it at a random pos. From the ninth wait on, each step also deactivates the oldest
 * active object.
 */
using System.Collections;
using UnityEngine;

public class SpawnAbr : MonoBehaviour
{
    public Transform[] pos;
    public GameObject[] Abrs;
    int Add, FaAdd, Shomarsh;
    void Start()
    {
        StartCoroutine("timeSpawn");
    }



    IEnumerator timeSpawn()
    {
        Abrs[Add].SetActive(true);
        if (Add < Abrs.Length - 1) Add++;
        else Add = 0;
        // Moves the object that the next step will activate. pos needs at least six entries, since
        // Range(0, 6) returns 0 to 5.
        Abrs[Add].transform.position = pos[Random.Range(0, 6)].position;
        yield return new WaitForSeconds(15);
        Shomarsh++;
        // Reaching 9 and dropping back to 8 makes every later step deactivate one object, so at
        // most nine are ever active.
        if (Shomarsh == 9)
        {
            Abrs[FaAdd].SetActive(false);
            Shomarsh = 8;
            if (FaAdd < Abrs.Length - 1) FaAdd++;
            else FaAdd = 0;
        }
        // Starts itself again by name to keep the cycle going.
        StartCoroutine("timeSpawn");
    }
}
