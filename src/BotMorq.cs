/*
 * Drives a helper that visits TokhmHa entries in turn, calls Farm on each, then returns to
 * FrstPos. Start reads a count saved under Esm into Max and disables the bot if it is below 1.
 * Otherwise CheckGav waits half a second, keeps the first Max entries whose Fruits[0] is true, and
 * starts the walk. Update moves toward Tokhm[Adad]. On arrival it fires the animation trigger and
 * starts Bedosh, which calls Farm after 0.4 s and advances the index.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BotMorq : MonoBehaviour {

    public FarmFruits[] TokhmHa;
    public FarmFruits[] Tokhm;
    public string Esm;
    int Adad;
    int Max;

    public float Speed;

    Animator Anim;

    bool Shoro, Tamam,zade;

    public Transform FrstPos;

    // Use this for initialization
    void Start ()
    {
        Max = PlayerPrefs.GetInt(Esm);
        Anim = GetComponent<Animator>();

        if(Max >= 1)
        {
            StartCoroutine("CheckGav");
        }
        else
        {
            GetComponent<BotMorq>().enabled = false;
        }
		
	}

    // Update is called once per frame
    void Update()
    {
        // Targets that became null are skipped one per frame, and after the last index the bot
        // heads back.
        if (Shoro == true && Tokhm[Adad] != null)
        {
            // z is pinned to -1.3 while x and y follow the target. The arrival test uses Vector2,
            // so the z gap never blocks it.
            transform.position = Vector3.MoveTowards(transform.position, new Vector3(Tokhm[Adad].transform.position.x, Tokhm[Adad].transform.position.y, -1.3f), Speed * Time.deltaTime);

            if (Vector2.Distance(transform.position, Tokhm[Adad].transform.position) < 0.2f && zade == false)
            {
                Anim.SetTrigger("Har");
                StartCoroutine("Bedosh");
                // zade stays true until Bedosh finishes, so the trigger and the coroutine start
                // once per target.
                zade = true;
            }
            else
            {
                Anim.SetBool("move", true);
            }
        }
        else if (Shoro == true && Tokhm[Adad] == null)
        {
            if (Adad < Tokhm.Length - 1)
            {
                Adad = Adad + 1;
            }
            else
            {
                Shoro = false;
                Tamam = true;
            }
        }

        if(Tamam == true)
        {
            transform.position = Vector3.MoveTowards(transform.position, FrstPos.position, Speed * Time.deltaTime);

            if (Vector2.Distance(transform.position, FrstPos.position) < 0.2f)
            {
                Anim.SetBool("move", false);
            }
        }
    }

    IEnumerator Bedosh()
    {
        yield return new WaitForSeconds(0.4f);

        if(Tokhm[Adad] != null)
        {
            Tokhm[Adad].Farm();
        }
        

        if (Adad < Tokhm.Length - 1)
        {
            Adad = Adad + 1;
        }
        else
        {
            Shoro = false;
            Tamam = true;
        }
        zade = false;
    }

    IEnumerator CheckGav()
    {
        yield return new WaitForSeconds(0.5f);

        List<FarmFruits> TokhmPool = new List<FarmFruits>();

        for (int i = 0; i < Max; i++)
        {
            if(TokhmHa[i].Fruits[0] == true)
            {
                TokhmPool.Add(TokhmHa[i]);
            }
        }

        Tokhm = TokhmPool.ToArray();
        if (Tokhm.Length >= 1)
        {
            Shoro = true;
        }
        else
        {
            GetComponent<BotMorq>().enabled = false;
        }

    }


}
