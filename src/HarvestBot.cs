/*
 * Runs one harvesting pass over two groups of FarmThings, then returns to FrstPos and disables
 * itself. Three seconds after Start, Shoro collects the FarmCod entries whose Vaziat is "reside"
 * and walks to each. CheckBala does the same for FarmCodB, first walking through the BalaPos
 * waypoints in order and afterwards back down them. Flags hand control on: ShoroKon approaches
 * targets, bala climbs, paiin descends, and tamam returns home. Add is the current waypoint index
 * and Adad the current target.
 */
using System.Collections;
using UnityEngine;

public class HarvestBot : MonoBehaviour {

    public FarmThings[] FarmCod;

    public FarmThings[] FarmCodB;

    public FarmThings[] ResideHa;

    int Adad;

    public float Speed;

    bool ShoroKon;
    bool zade, tamam, bala, paiin;

    Animator Anim;

    public Transform FrstPos;

    public Transform[] BalaPos;
    int Add;

	// Use this for initialization
	void Start()
    {
        StartCoroutine("Shoro");

        Anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if(ShoroKon == true)
        {
            transform.position = Vector3.MoveTowards(transform.position, ResideHa[Adad].transform.position, Speed * Time.deltaTime);

            if(Vector2.Distance(transform.position, ResideHa[Adad].transform.position) < 0.2f && zade == false)
            {
                Anim.SetTrigger("Har");
                StartCoroutine("Harvst");
                zade = true;
            }
            else
            {
                Anim.SetBool("move", true);
            }
        }

        if(bala == true)
        {
            transform.position = Vector3.MoveTowards(transform.position, BalaPos[Add].position, Speed * Time.deltaTime);
            Anim.SetBool("move", true);

            if(Vector2.Distance(transform.position, BalaPos[Add].position) < 0.2f)
            {
                // At the last waypoint Adad resets to 0, so the ResideHa list refilled by
                // CheckBala is walked from its start.
                if(Add == BalaPos.Length - 1)
                {
                    Adad = 0;

                    ShoroKon = true;

                    bala = false;
                }
                else
                {
                    Add++;

                }
            }
        }

        if(paiin == true)
        {
            transform.position = Vector3.MoveTowards(transform.position, BalaPos[Add].position, Speed * Time.deltaTime);
            Anim.SetBool("move", true);

            if (Vector2.Distance(transform.position, BalaPos[Add].position) < 0.2f)
            {
                // Descending counts Add back down to 0 before the final walk to FrstPos.
                if (Add == 0)
                {
                    tamam = true;

                    paiin = false;
                }
                else
                {
                    Add--;
                }
            }
        }

        if(tamam == true)
        {
            transform.position = Vector3.MoveTowards(transform.position, FrstPos.position, Speed * Time.deltaTime);

            if(Vector2.Distance(transform.position, FrstPos.position) < 0.2f)
            {
                Anim.SetBool("move", false);

                GetComponent<HarvestBot>().enabled = false;
            }
        }
    }

    IEnumerator Shoro()
    {
        yield return new WaitForSeconds(3f);

        var Pool = new System.Collections.Generic.List<FarmThings>();

        for (int i = 0; i < FarmCod.Length; i++)
        {
            // Each entry is enabled only while its Vaziat is read, and it ends this loop disabled
            // whatever its state before.
            FarmCod[i].enabled = true;

            if(FarmCod[i].Vaziat == "reside")
            {
                Pool.Add(FarmCod[i]);
            }

            FarmCod[i].enabled = false;
        }

        ResideHa = Pool.ToArray();

        if(ResideHa.Length != 0)
        {
            ShoroKon = true;
        }
        else
        {
            CheckBala();
        }
    }

    IEnumerator Harvst()
    {
        yield return new WaitForSeconds(0.2f);
        // The harvest runs 0.2 s after the trigger. The target is disabled 0.1 s later, and the
        // next one is enabled as it becomes the target.
        ResideHa[Adad].BotHarvest();
        yield return new WaitForSeconds(0.1f);
        ResideHa[Adad].enabled = false;
        if (Adad < ResideHa.Length - 1)
        {
            Adad++;
            ResideHa[Adad].enabled = true;
        }
        else
        {
            ResideHa[Adad].enabled = false;

            ShoroKon = false;

            // Add is still 0 after the FarmCod pass, which leads on to CheckBala. After climbing
            // through more than one waypoint it is nonzero, and the bot walks back down instead.
            if(Add == 0)
            {
                CheckBala();
            }
            else
            {
                paiin = true;
            }
        }
        zade = false;
    }
    
    public void CheckBala()
    {
        var Pool = new System.Collections.Generic.List<FarmThings>();

        for (int i = 0; i < FarmCodB.Length; i++)
        {
            FarmCodB[i].enabled = true;

            if (FarmCodB[i].Vaziat == "reside")
            {
                Pool.Add(FarmCodB[i]);
            }

            FarmCodB[i].enabled = false;
        }

        ResideHa = Pool.ToArray();

        if (ResideHa.Length != 0)
        {
            bala = true;
        }
        else
        {
            // With no "reside" entries in FarmCodB the bot goes straight home without climbing.
            tamam = true;
        }
    }
}
