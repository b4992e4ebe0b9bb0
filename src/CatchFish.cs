/*
 * Handles catching one adult fish when tapped. It bumps two per-species counters, spawns a
 * particle, removes the fish from the manager's adult list, saves, refreshes the count, and
 * destroys itself.
 */
using System.Collections.Generic;
using UnityEngine;

public class CatchFish : MonoBehaviour
{
    public string esm;
    public GameObject particle;

    public int id;

    FishManager fishManager;

    void Start()
    {
        fishManager = FindObjectOfType<FishManager>();
    }
    public void Catch()
    {
        PlayerPrefs.SetInt(esm, PlayerPrefs.GetInt(esm) + 1);
        PlayerPrefs.SetInt(esm + " achiv", PlayerPrefs.GetInt(esm + " achiv") + 1);
        Instantiate(particle, transform.position, Quaternion.identity);
        // Remove drops the first entry equal to id, and all adults of a species share that id, so
        // exactly one adult of the kind goes.
        fishManager.AdultFishes.Remove(id);
        fishManager.SaveData();
        fishManager.ShowAllTxt();


        Destroy(gameObject);

    }


}
