/*
 * Every Adad seconds, drops a random spell prefab at a random x between -13 and 13 at height 9.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpellSpawner : MonoBehaviour
{
    public GameObject[] spells;
    public int Adad;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("spawnkonn");
    }

        public IEnumerator spawnkonn()
    {
        // Adad is whole seconds, and the first spell also waits this long.
        yield return new WaitForSeconds(Adad);
        Instantiate(spells[Random.Range(0 , spells.Length)] , new Vector2(Random.Range(-13f, 13f),9), Quaternion.identity); 
        StartCoroutine("spawnkonn");
    }
}
