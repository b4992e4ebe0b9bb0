/*
 * Spawns random Morche prefabs at random positions on a timer that speeds up, and spawns Boss[0]
 * every ten seconds. Each loop restarts itself by name. Holding Space sets the time scale to 0.5,
 * and this file never resets it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MorcheSpawner : MonoBehaviour
{
    public Transform[] pos;
    public GameObject[] Morche;
    public GameObject[] Boss;
    /// <summary>
    /// Starts at 3.5 s and drops 0.1 s after each spawn while above 0.7, so it levels off near 0.7
    /// after about 28 spawns.
    /// </summary>
    float spawnerTime=3.5f;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("SpawnTime");
        StartCoroutine("SpawnBossTime");
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKey(KeyCode.Space))
        {
            Time.timeScale = 0.5f;
        }

    }

    public IEnumerator SpawnTime()
    {

      Instantiate(Morche[Random.Range(0, Morche.Length)] ,pos[Random.Range(0,pos.Length)].position,Quaternion.identity);
      yield return new WaitForSeconds(spawnerTime);
        if (spawnerTime > 0.7)
        {
            spawnerTime -= 0.1f;
        }
      StartCoroutine("SpawnTime");
    }

    public IEnumerator SpawnBossTime()
    {

        yield return new WaitForSeconds(10);
       // Only the first Boss entry is ever used, and its z is forced to -2.
       GameObject spawnedBoss= Instantiate(Boss[0], pos[Random.Range(0, pos.Length)].position, Quaternion.identity);
        spawnedBoss.transform.position = new Vector3(spawnedBoss.transform.position.x, spawnedBoss.transform.position.y, -2);
        StartCoroutine("SpawnBossTime");
    }
}
