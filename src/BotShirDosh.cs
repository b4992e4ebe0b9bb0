/*
 * Walks a helper through GetMilk targets and milks each one, then returns to FrstPos. Start reads
 * a count saved under Esm and disables the bot if it is below 1. Otherwise CheckGav collects the
 * first Max entries of Gav that are not Milked into ShirDar. Update walks through them in order,
 * and Bedosh calls doshidan 0.4 s after each arrival. The bot's BoxCollider2D is off from the
 * start of the round until the bot is back within 0.2 units of FrstPos.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BotShirDosh : MonoBehaviour {

    public GetMilk[] Gav;
    public GetMilk[] ShirDar;
    public string Esm;
    int Adad;
    int Max;

    public float Speed;

    Animator Anim;

    bool Shoro, Tamam, zade;

    public Transform FrstPos;

    // Use this for initialization
    void Start()
    {
        Max = PlayerPrefs.GetInt(Esm);
        Anim = GetComponent<Animator>();

        if (Max >= 1)
        {
            StartCoroutine("CheckGav");
        }
        else
        {
            GetComponent<BotShirDosh>().enabled = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Shoro == true)
        {
            transform.position = Vector3.MoveTowards(transform.position, ShirDar[Adad].transform.position, Speed * Time.deltaTime);

            if (Vector2.Distance(transform.position, ShirDar[Adad].transform.position) < 0.2f && zade == false)
            {
                Anim.SetTrigger("Har");
                StartCoroutine("Bedosh");
                // zade blocks re-triggering while Bedosh waits; Bedosh clears it after advancing
                // Adad.
                zade = true;
            }
            else
            {
                Anim.SetBool("move", true);
            }
        }

        if (Tamam == true)
        {
            transform.position = Vector3.MoveTowards(transform.position, FrstPos.position, Speed * Time.deltaTime);

            if (Vector2.Distance(transform.position, FrstPos.position) < 0.2f)
            {
                Anim.SetBool("move", false);
                GetComponent<BoxCollider2D>().enabled = true;
            }
        }
    }

    IEnumerator Bedosh()
    {
        yield return new WaitForSeconds(0.4f);
        // A target milked in the meantime is skipped but still counts as visited, so the index
        // advances anyway.
        if(!ShirDar[Adad].Milked)
        {
            ShirDar[Adad].doshidan();
        }
        if (Adad < ShirDar.Length - 1)
        {
            Adad = Adad + 1;
        }
        else
        {
            Shoro = false;
            // After the last target, Shoro stops the approach branch and Tamam drives the return
            // from the next Update.
            Tamam = true;
        }
        zade = false;
    }

    IEnumerator CheckGav()
    {
        yield return new WaitForSeconds(0.5f);

        List<GetMilk> GavPool = new List<GetMilk>();

        for (int i = 0; i < Max; i++)
        {
            if (Gav[i].Milked == false)
            {
                GavPool.Add(Gav[i]);
            }
        }

        ShirDar = GavPool.ToArray();
        if (ShirDar.Length >= 1)
        {
            Shoro = true;
            GetComponent<BoxCollider2D>().enabled = false;

        }
        else
        {
            GetComponent<BotShirDosh>().enabled = false;
        }
    }
}
