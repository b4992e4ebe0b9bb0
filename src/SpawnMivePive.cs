using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpawnMivePive : MonoBehaviour
{
    public GameObject[] MivePive;

    float SpawnTime = 2;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("Spawnkon");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Drops a random fruit from y = 9 at a random x, getting faster over time.
    /// </summary>
    public IEnumerator Spawnkon()
    {

        Instantiate(MivePive[Random.Range(0, MivePive.Length)] , new Vector2(Random.Range(-13f, 13f), 9), Quaternion.identity);

        yield return new WaitForSeconds(SpawnTime);
        // The gap shrinks 0.05 s per drop and never goes below 0.2 s; 2 s reaches the floor after
        // 36 drops.
        SpawnTime -= 0.05f;
        if (SpawnTime < 0.2f)
        {
            SpawnTime = 0.2f;
        }
            StartCoroutine("Spawnkon");

    }
}
