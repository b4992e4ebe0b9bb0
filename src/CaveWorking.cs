/*
 * Restores a cave job from PlayerPrefs when the scene loads. After a 0.7 s wait, sabr completes
 * the build once the stored finish day is reached. While work continues, it places the worker by
 * the Clock hour: from 7 to 20 the worker stands here swinging a pickaxe, at hour 6 WorkPatrol
 * walks it along Noqat, and at any other hour the worker and this object are hidden. From hour 21,
 * Update walks the worker along MoveSpots and hides it at the last one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CaveWorking : MonoBehaviour
{
    public string esm;
    private Animator Anim;
    public GameObject frhad;
    private Clock Saat;
    public Transform[] MoveSpots;
    public float Speed;
    private int SpotNum;
    public GameObject klng;
    private bool move;
    public List<Transform> Noqat;
    public GameObject btn;
    private WorkPatrol PatrolCode;
    public timeToOff TimeOff;
    public bool DoPart;
    public GameObject builded, PartDovom;

    void Start()
    {
        Saat = FindObjectOfType<Clock>();
        Anim = frhad.GetComponent<Animator>();
        PatrolCode = frhad.GetComponent<WorkPatrol>();
        if (PlayerPrefs.GetInt(esm + "Working") == 1)
        {
            frhad.GetComponent<timeToOff>().enabled = false;
        }
        StartCoroutine("sabr");
    }

    private IEnumerator sabr()
    {
        // The delay places these checks after every Start in the scene has already run.
        yield return new WaitForSeconds(.7f);
        if (PlayerPrefs.GetInt(esm + "Working") == 1)
        {
            // Work continues only while the stored day is strictly later than Day. With a stored
            // 14 and Day 14, the build completes.
            if (PlayerPrefs.GetInt(esm + "Day") > PlayerPrefs.GetInt("Day"))
            {
                TimeOff.enabled = false;
                if (Saat.hours > 6 && Saat.hours < 21)
                {
                    frhad.transform.position = this.transform.position;
                    klng.SetActive(true);
                    btn.SetActive(false);
                    StartCoroutine("Kolang");
                }
                else if (Saat.hours == 6)
                {
                    btn.SetActive(false);
                    PatrolCode.enabled = true;
                    PatrolCode.MoveSpots = Noqat.ToArray();
                    PatrolCode.caveworking = this.gameObject;
                }
                else
                {
                    frhad.SetActive(false);
                    this.gameObject.SetActive(false);
                }
            }
            else
            {
                PlayerPrefs.SetInt(esm, 1);
                PlayerPrefs.SetInt(esm + "Working", 0);
                builded.SetActive(true);
                if (DoPart)
                {
                    Destroy(PartDovom.gameObject);
                }
                this.gameObject.SetActive(false);
            }
        }
        else
        {
            this.gameObject.SetActive(false);
        }
    }

    private IEnumerator Kolang()
    {
        Anim.SetTrigger("attack2");
        yield return new WaitForSeconds(2f);
        // Each cycle triggers attack2 and then waits 2 s. Rescheduling stops once Update sets move
        // at hour 21.
        if (!move)
        {
            StartCoroutine("Kolang");
        }
    }

    private void Update()
    {
        if (Saat.hours >= 21)
        {
            move = true;
            // MoveTowards limits each step to Speed times the frame time, so the walk speed does
            // not depend on frame rate.
            frhad.transform.position = Vector3.MoveTowards(frhad.transform.position, MoveSpots[SpotNum].position, Speed * Time.deltaTime);
            if (Vector2.Distance(frhad.transform.position, MoveSpots[SpotNum].position) < .2f)
            {
                // The index stops at the last spot, and the worker is hidden once it is within 0.2
                // units of that spot.
                if (SpotNum < MoveSpots.Length - 1)
                {
                    SpotNum++;
                }
                else
                {
                    frhad.SetActive(false);
                }
            }
            else
            {
                Anim.SetFloat("speed", 1);
            }
        }

    }
}
