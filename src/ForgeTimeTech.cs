/*
 * Runs one-second forge timers for four products and keeps all progress in PlayerPrefs, so the
 * timers resume after a scene reload. Each tedad key holds how many items are queued and each time
 * key holds the seconds spent on the current item. A coroutine adds 1 each second; on reaching the
 * product's forge time it moves one item from the queue to the product and achievement counts,
 * resets the time, and starts itself again while items remain. Start resumes any non-empty queue,
 * and the public Start methods let ForgeTech begin a timer when it queues into an empty one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ForgeTimeTech : MonoBehaviour
{
    /// <summary>
    /// Defaults come from the inspector; Start replaces all four once "Koore Tech 2" is owned.
    /// </summary>
    public float ZoqalForgeTime;
    public float AhnForgeTime;
    public float TalaForgetime;
    public float IradiumForgeTime;
    private void Start() {
        // Applied before the coroutines begin, so resumed timers already use the new durations.
        if(PlayerPrefs.GetInt("Koore Tech 2") >= 1){
            ZoqalForgeTime = 2f;
            AhnForgeTime = 9f;
            TalaForgetime = 15f;
            IradiumForgeTime = 25f;
        }
        if(PlayerPrefs.GetInt("tedad-zoqal-T") >= 1){
            StartCoroutine("ZoqalTime");
        }
        if(PlayerPrefs.GetInt("tedad-ahn-T") >= 1){
            StartCoroutine("AhanTime");
        }
        if(PlayerPrefs.GetInt("tedad-tala-T") >= 1){
            StartCoroutine("TalaTime");
        }
        if(PlayerPrefs.GetInt("Tedad-Irad-T") >= 1){
            StartCoroutine("IradTime");
        }
    }
    /// <summary>
    /// Each run waits one second and then starts a fresh copy of itself instead of looping. Every
    /// call to StartZoqalTime begins a separate chain, which is why ForgeTech calls it only when
    /// the queue is empty.
    /// </summary>
    IEnumerator ZoqalTime(){
        yield return new WaitForSeconds(1f);
        // Example: with ZoqalForgeTime at 2, the stored time goes to 1 and then 2; on the second
        // tick one zoqal is made and the time resets.
        PlayerPrefs.SetFloat("zoqal-time-T", PlayerPrefs.GetFloat("zoqal-time-T")+1f);
        if (PlayerPrefs.GetFloat("zoqal-time-T") >= ZoqalForgeTime)
        {
            PlayerPrefs.SetInt("tedad-zoqal-T", PlayerPrefs.GetInt("tedad-zoqal-T") - 1);
            PlayerPrefs.SetInt("zoqal", PlayerPrefs.GetInt("zoqal") + 1);
            PlayerPrefs.SetInt("zoqal-time-T", 0);
            // The chain stops once the queue empties, and OnOffKooreTech then shows its off state
            // if no other queue holds items.
            if(PlayerPrefs.GetInt("tedad-zoqal-T") >= 1){
                StartCoroutine("ZoqalTime");
            }
        }
        else
        {
            StartCoroutine("ZoqalTime");
        }
    }
    public void StartZoqalTime()
    {
        StartCoroutine("ZoqalTime");
    }




    IEnumerator AhanTime()
    {
        yield return new WaitForSeconds(1f);
        PlayerPrefs.SetFloat("ahn-time-T", PlayerPrefs.GetFloat("ahn-time-T") + 1f);
        if (PlayerPrefs.GetFloat("ahn-time-T") >= AhnForgeTime)
        {
            PlayerPrefs.SetInt("tedad-ahn-T", PlayerPrefs.GetInt("tedad-ahn-T") - 1);
            // A finished iron item also increments "iron achiv"; the tala and iradium timers do
            // the same with their own achievement keys.
            PlayerPrefs.SetInt("shmsh-ahn", PlayerPrefs.GetInt("shmsh-ahn") + 1);
            PlayerPrefs.SetInt("iron achiv", PlayerPrefs.GetInt("iron achiv") + 1);
            PlayerPrefs.SetInt("ahn-time-T", 0);
            if (PlayerPrefs.GetInt("tedad-ahn-T") >= 1)
            {
                StartCoroutine("AhanTime");
            }
        }
        else
        {
            StartCoroutine("AhanTime");
        }
    }
    public void StartAhnTime()
    {
        StartCoroutine("AhanTime");
    }



    IEnumerator TalaTime()
    {
        yield return new WaitForSeconds(1f);
        PlayerPrefs.SetFloat("tala-time-T", PlayerPrefs.GetFloat("tala-time-T") + 1f);
        if (PlayerPrefs.GetFloat("tala-time-T") >= TalaForgetime)
        {
            PlayerPrefs.SetInt("tedad-tala-T", PlayerPrefs.GetInt("tedad-tala-T") - 1);
            PlayerPrefs.SetInt("shmsh-tala", PlayerPrefs.GetInt("shmsh-tala") + 1);
            PlayerPrefs.SetInt("gold achiv", PlayerPrefs.GetInt("gold achiv") + 1);
            PlayerPrefs.SetInt("tala-time-T", 0);
            if (PlayerPrefs.GetInt("tedad-tala-T") >= 1)
            {
                StartCoroutine("TalaTime");
            }
        }
        else
        {
            StartCoroutine("TalaTime");
        }
    }
    public void StartTalaTime()
    {
        StartCoroutine("TalaTime");
    }




    IEnumerator IradTime()
    {
        yield return new WaitForSeconds(1f);
        PlayerPrefs.SetFloat("Irad-Time-T", PlayerPrefs.GetFloat("Irad-Time-T") + 1f);
        if (PlayerPrefs.GetFloat("Irad-Time-T") >= IradiumForgeTime)
        {
            PlayerPrefs.SetInt("Tedad-Irad-T", PlayerPrefs.GetInt("Tedad-Irad-T") - 1);
            PlayerPrefs.SetInt("shmsh-Iradium", PlayerPrefs.GetInt("shmsh-Iradium") + 1);
            PlayerPrefs.SetInt("Iradium achiv", PlayerPrefs.GetInt("Iradium achiv") + 1);
            PlayerPrefs.SetInt("Irad-Time-T", 0);
            if (PlayerPrefs.GetInt("Tedad-Irad-T") >= 1)
            {
                StartCoroutine("IradTime");
            }
        }
        else
        {
            StartCoroutine("IradTime");
        }
    }
    public void StartIradTime()
    {
        StartCoroutine("IradTime");
    }
}
