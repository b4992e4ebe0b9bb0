/*
 * Moves a bat. TimeToChange picks a new random state every 1 to 3 seconds, and Update applies it
 * as velocity. Agro bats instead chase the player through FixedUpdate impulses while agroCode
 * reports the player inside its trigger. Touching the player deals Damage, may infect with crona,
 * and sets push so the bat is shoved away for timesh seconds. checkBat enables and disables this
 * component as the player nears.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class batMove : MonoBehaviour
{
    public float speed;
    public float speedIn;
    public float speedOut;
    public float timesh;
    public GameObject Target;
    Vector2 Direction;
    Rigidbody2D rb;
    public bool move;
    public bool Agro;
    public AgroAttack agroCode;
    public int Damage;
    PlayerHealthStafs PlyrHeal;
    bool Bzan;
    bool poshteshe;
    bool push;
    public bool Crona;
    public bool Vaxn;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        StartCoroutine("TimeToChange");
        PlyrHeal = FindObjectOfType<PlayerHealthStafs>();
        Target = FindObjectOfType<Player>().gameObject;
        if (PlayerPrefs.GetInt("Vaxan") == 1)
        {
            Vaxn = true;
        }
    }

    // Update is called once per frame
    private void Update()
    {
        if (Agro == true)
        {
            // Outside the chase, or once the player is dead, an agro bat wanders at speed 4 and
            // stands still while push is set; during a chase, Update leaves velocity to the
            // physics forces.
            if (agroCode.tooshe == false || PlyrHeal.dead == true)
            {
                speed = 4;
                if (move == true && push == false)
                {
                    rb.velocity = Direction * speed;
                }
                else
                {
                    rb.velocity = Vector2.zero;
                }
            }            
        }
        else if (Agro == false)
        {
            if (move == true)
            {
                rb.velocity = Direction * speed;
            }
            else
            {
                rb.velocity = Vector2.zero;
            }
        }
    }

    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            // push makes the bat bounce away and stops it chasing until timeToFalse clears it
            // after timesh seconds; a new hit starts that wait again.
            push = true;
            StopCoroutine("timeToFalse");
            StartCoroutine("timeToFalse");
            PlyrHeal.TakeDamage(Damage);
            // Infection needs Crona on this bat, the player's shield off and no Vaxn; the day is
            // saved as CronaDay.
            if (Crona == true && other.gameObject.GetComponent<PlayerHealthStafs>().ShildIsActive == false && Vaxn == false)
            {
                Debug.Log("crona");
                other.gameObject.GetComponent<Player>().crona = true;
                other.gameObject.GetComponent<Player>().CronaIcon.SetActive(true);
                PlayerPrefs.SetInt("CronaDay",PlayerPrefs.GetInt("Day"));
            }
        }
    }

    private void FixedUpdate()
    {
        if (Agro == true && PlyrHeal.dead == false && push == false)
        {
            if (agroCode.tooshe == true)
            {
                speed = 1;
                Vector3 dir = this.transform.position - Target.transform.position;
                // The pull is speedIn times 25 times the physics step per FixedUpdate: with
                // speedIn 2 and a 0.02 step, an impulse of 1.
                rb.AddForce(-dir.normalized * speedIn * (25 * Time.deltaTime), ForceMode2D.Impulse);
            }
        }        

        // While push is set, an impulse of speedOut away from the player is added on every physics
        // step.
        if (push == true)
        {
            Vector3 dir = this.transform.position - Target.transform.position;
            rb.AddForce(dir.normalized * speedOut, ForceMode2D.Impulse);
        }
    }

    IEnumerator timeToFalse()
    {
        yield return new WaitForSeconds(timesh);
        push = false;
    }

    IEnumerator TimeToChange()
    {
        // Each axis is picked in -1 to 1 and not normalized, so wander speed varies up to about
        // 1.41 times speed.
        move = Random.value > 0.5f;
        Direction = new Vector2(Random.Range(-1f, 1f), Random.Range(-1f, 1f));

        yield return new WaitForSeconds(Random.Range(1f, 3f));
        StartCoroutine("TimeToChange");
    }
}
