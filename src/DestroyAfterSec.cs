using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Destroys its GameObject Secs seconds after Start. Enabling it later starts the countdown from
/// then.
/// </summary>
public class DestroyAfterSec : MonoBehaviour
{
    public float Secs;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("timetoDes");
    }

    IEnumerator timetoDes()
    {
        yield return new WaitForSeconds(Secs);
        Destroy(gameObject);
    }

}
