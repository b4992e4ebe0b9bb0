using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpawnChoob : MonoBehaviour
{
    public GameObject[] Choob;
    int NumChoob;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("SpawnerChoob");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Turns on one more Choob every 15 seconds, in array order, and stops after the last one.
    /// </summary>
    public IEnumerator SpawnerChoob()
    {
        yield return new WaitForSeconds(15);
        // This needs a non-empty Choob array; an empty array throws here.
        Choob[NumChoob].SetActive(true);
        NumChoob += 1;
        if (NumChoob < Choob.Length)
        {
             StartCoroutine("SpawnerChoob");

        }
    }
}
