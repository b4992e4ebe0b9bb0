/*
 * Drives an enemy that chases the player while agroCode.tooshe is set and attacks when the player
 * or a sagLayer target is within attackRange of attckPoint. Update sets the attack animation from
 * overlap checks and flips the enemy when the player is found at backpoint. FixedUpdate moves it
 * toward Target until it is 1.6 units away. AttackBoolT and AttackBoolF wrap an attack by freezing
 * the body and turning animationFloat off, and Attack deals Damage.
 */
using UnityEngine;

public class PirateMove : MonoBehaviour
{
    public float speed;
    public float speedAgro;
    public GameObject Target;
    public GameObject Target2;
    Rigidbody2D rb;
    public Animator Anim;
    public float S;
    public AgroAttack agroCode;
    public bool attacking;

    [Header("Attack")]
    public Transform attckPoint;
    public Transform backpoint;
    public float attackRange;
    public LayerMask layer;
    public LayerMask sagLayer;
    public int Damage;
    PlayerHealthStafs PlyrHeal;
    bool Bzan;
    bool sag;
    bool poshteshe;
    public bool Khorde;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        Anim = GetComponent<Animator>();
        // Target has to carry PlayerHealthStafs, since its health is read once here and used by
        // every check.
        PlyrHeal = Target.GetComponent<PlayerHealthStafs>();
    }

    // Update is called once per frame
    void Update()
    { 
        Bzan = Physics2D.OverlapCircle(attckPoint.position, attackRange, layer);
        sag = Physics2D.OverlapCircle(attckPoint.position, attackRange, sagLayer);
        // A sagLayer target alone also starts the attack animation, even after the player has
        // died.
        if ((Bzan && PlyrHeal.dead != true) || sag == true)
        {
            Anim.SetBool("attck", true);
        }else if (Bzan == false || PlyrHeal.dead == true)
        {
            Anim.SetBool("attck", false);
        }
        poshteshe = Physics2D.OverlapCircle(backpoint.position, attackRange, layer);
        // Facing isn't changed while attacking is set.
        if (poshteshe == true && attacking == false)
        {
            transform.localScale = new Vector3(transform.localScale.x * -1, transform.localScale.y,
                transform.localScale.z);
        }
    }
    private void FixedUpdate()
    {
        if (PlyrHeal.dead != true)
        {
            if (agroCode.tooshe == true && attacking == false)
            {
                Vector3 dir = (Target.transform.position - rb.transform.position).normalized;
                // Inside 1.6 units the enemy stops closing in but keeps the moving animation
                // values.
                if (Vector3.Distance(transform.position, Target.transform.position) > 1.6f)
                {
                    // With speedAgro 3 and a 0.02 fixed step, each step moves 0.06 units.
                    rb.MovePosition(rb.transform.position + dir * speedAgro * Time.fixedDeltaTime);
                }
                Anim.SetFloat("Multi", 1.5f);
                Anim.SetFloat("ss", 1);
            }
            else
            {
                Anim.SetFloat("ss", 0);
            }
        }
    }
    public void AttackBoolT()
    {
        rb.velocity = new Vector2(0, 0);
        // While kinematic, the body isn't pushed by collisions, and turning off animationFloat
        // stops it from flipping because of motion during the attack.
        GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
        GetComponent<animationFloat>().enabled = false;
        attacking = true;

    }
    public void AttackBoolF()
    {
        GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Dynamic;
        attacking = false;
        GetComponent<animationFloat>().enabled = true;
    }
    /// <summary>
    /// Damages the player once when any of its colliders on layer is in range.
    /// </summary>
    void Attack()
    {
        // The player takes Damage once however many of its colliders overlap, but each sagLayer
        // collider is hit on its own, so a target with two colliders there takes Damage twice.
        Collider2D[] hps = Physics2D.OverlapCircleAll(attckPoint.position, attackRange, layer);
        if (hps.Length > 0)
        {
            PlyrHeal.TakeDamage(Damage);
        }
        Collider2D[] sagc = Physics2D.OverlapCircleAll(attckPoint.position, attackRange, sagLayer);
        foreach (Collider2D sag in sagc)
        {
            // Each collider on sagLayer needs a HapoFollow component.
            sag.GetComponent<HapoFollow>().TakeDamage(Damage);
        }

    }
    void OnDrawGizmosSelected()
    {
        // Skips drawing when no attack point is assigned.
        if(attckPoint == null)
        {
            return;
        }
        Gizmos.DrawWireSphere(attckPoint.position, attackRange);

    }

    }
