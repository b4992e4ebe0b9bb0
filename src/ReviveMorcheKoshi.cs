/*
 * Restores the gas game after a loss. Revive counts the revive and brings back the abnbat object.
 * It clears "Items"-tagged objects, resets that object's collider and health, and restarts
 * spawning three seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ReviveMorcheKoshi : MonoBehaviour
{
    public MorcheSpawner spwnr;
    public GameObject gameovr;
    public GameObject abnbat;
    public GameObject[] gazha;
    public int ReviveNum;
    // Start is called before the first frame update
    void Start()
    {
        // Undoes the half speed that MorcheSpawner sets while Space is held.
        Time.timeScale = 1;
    }

    // Update is called once per frame
    void Update()
    {
       
    }

    public void Revive()
    {
        ReviveNum++;
        abnbat.SetActive(true);

        //Items
        gazha = GameObject.FindGameObjectsWithTag("Items");

        // Destroys every "Items"-tagged object in the scene. The array is refilled on each call.
        for (int i = 0; i < gazha.Length; i++)
        {
            Destroy(gazha[i]);

        }
       abnbat.GetComponent<CircleCollider2D>().radius = 2.04f;//Collider on
       abnbat.GetComponent<AbnbatHeal>().health = 12;
       StartCoroutine("timesh");
       gameovr.SetActive(false);

    }
    IEnumerator timesh()
    {
        yield return new WaitForSeconds(3);
        spwnr.gameObject.SetActive(true);
        // The loops are started here, but each later round runs on the spawner, because the loops
        // restart themselves by name.
        StartCoroutine(spwnr.SpawnTime());
        StartCoroutine(spwnr.SpawnBossTime());
    }
}
