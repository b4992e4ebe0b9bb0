/*
 * Moves a 2D creature and, when Agro is set, also chases and attacks a target. Update counts
 * nextTime down; at zero it randomly chooses to move or stop and picks a new direction, then waits
 * another 1 to 3 seconds. It also sets the body's velocity and the animator floats. While
 * agroCode.tooshe is true and the player lives, FixedUpdate chases Target instead. Overlap circles
 * at attckPoint and backpoint start the attack animation or turn the creature around. AttackBoolT
 * and AttackBoolF bracket an attack through the attacking flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RandomMove : MonoBehaviour
{
    public float speed;
    public float speedAgro;
    public GameObject Target;
    public GameObject Target2;
    Vector2 Direction;
    Rigidbody2D rb;
    string Multi = "Multi";
    string Ss = "ss";
    string Attck = "attck";
    Animator Anim;
    public float S;
    public bool move;
    public bool Agro;
    public AgroAttack agroCode;
    public float dis;
    public bool attacking;
    public Transform attckPoint;
    public Transform backpoint;
    public float attackRange;
    public LayerMask layer, sagLayer;
    public int Damage;
    PlayerHealthStafs PlyrHeal;
    bool Bzan, sag, poshteshe;
    public bool Khorde;
    bool TurnScale;
    private void Awake()
    {
        rb = GetComponent<Rigidbody2D>();
        Anim = GetComponent<Animator>();
        // The starting z scale is stored here because each facing flip rebuilds all three axes
        // from it. With z = 2, moving left gives (2,2,2) and moving right gives (-2,2,2).
        zPos = transform.localScale.z;
        Hlth = GetComponent<AnimalHealth>();
        if (Agro)
        {
            PlyrHeal = Target.GetComponent<PlayerHealthStafs>();
        }
        // If Target has no PlayerHealthStafs, this falls back to the root object of Target's
        // hierarchy.
        if (!PlyrHeal && Agro)
        {
            PlyrHeal = Target.transform.root.GetComponent<PlayerHealthStafs>();
        }
    }
    float nextTime;
    float zPos;
    AnimalHealth Hlth;
    void Update()
    {
        
        if (Agro == true)
        {
            // Wandering runs only while the chase in FixedUpdate is off, so the two never both
            // drive the body in one frame.
            if (agroCode.tooshe == false || PlyrHeal.dead == true)
            {
                speed = 4;
                // For example, velocity (3,4) has magnitude 5, so Multi is 1.67. Ss uses |vx+vy|,
                // so (3,-3) gives 0.
                S = rb.velocity.magnitude / 3;
                Anim.SetFloat(Multi, S);
                Anim.SetFloat(Ss, Mathf.Abs(rb.velocity.x + rb.velocity.y));

                if (move == true)
                {
                    rb.velocity = Direction * speed;
                }
                else
                {
                    rb.velocity = Vector2.zero;
                }
            }
            Bzan = Physics2D.OverlapCircle(attckPoint.position, attackRange, layer);
            sag = Physics2D.OverlapCircle(attckPoint.position, attackRange, sagLayer);
            // If the player is in range and alive but an attack is already running, and nothing on
            // sagLayer overlaps, neither branch runs and the Attck flag keeps its value.
            if ((Bzan == true && PlyrHeal.dead == false && attacking == false) || (sag == true))
            {
                Anim.SetBool(Attck, true);
            }
            else if (Bzan == false || PlyrHeal.dead == true)
            {
                Anim.SetBool(Attck, false);
            }
            poshteshe = Physics2D.OverlapCircle(backpoint.position, attackRange, layer);
            // Detecting the player behind multiplies the x scale by -1, which turns the creature
            // to face it.
            if (poshteshe == true && attacking == false)
            {
                transform.localScale = new Vector3(transform.localScale.x * -1, transform.localScale.y, transform.localScale.z);
            }
        }
        
        if (Agro == false)
        {
            S = rb.velocity.magnitude / 3;
            Anim.SetFloat(Multi, S);
            Anim.SetFloat(Ss, Mathf.Abs(rb.velocity.x + rb.velocity.y));
        }
        if (Agro == false)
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
        // When Khorde is set, the creature always moves; otherwise it moves or stops with even
        // odds.
        if (nextTime <= 0)
        {
            if (Khorde == false)
            {
                if (Random.value > 0.5f)
                {
                    move = true;
                }
                else
                {
                    move = false;
                }
            }
            else
            {
                move = true;
            }
            Direction = new Vector2(Random.Range(-1f, 1f), Random.Range(-1f, 1f));
            // Facing changes only when the creature will actually move. An x of exactly 0 keeps
            // the current facing.
            if (Direction.x < 0 && move == true && speed > 0)
            {
                transform.localScale = new Vector3(zPos, zPos, zPos);
            }
            else if (Direction.x > 0 && move == true && speed > 0)
            {
                transform.localScale = new Vector3(-zPos, zPos, zPos);
            }
            nextTime = Random.Range(1f, 3f);
        }
        else
        {
            nextTime -= Time.deltaTime;
        }
    }
    private void FixedUpdate()
    {
        // Chasing needs all four conditions; setting attacking stops the chase for the whole
        // attack.
        if (Agro == true && PlyrHeal.dead == false && agroCode.tooshe == true && attacking == false)
        {
            Vector3 dir = (Target.transform.position - rb.transform.position).normalized;
            // Each physics step moves speedAgro × fixedDeltaTime toward the target. For example, 3
            // × 0.02 gives 0.06 units.
            rb.MovePosition(rb.transform.position + dir * speedAgro * Time.fixedDeltaTime);
            Anim.SetFloat(Multi, 1.5f);
            Anim.SetFloat(Ss, 1);
        }
    }
    /// <summary>
    /// Makes the same random choice as Update but flips facing even when stopped. It starts itself
    /// again by name after each wait until Hlth.dead is true.
    /// </summary>
    public IEnumerator TimeToChange()
    {
        if (Khorde == false)
        {
            if (Random.value > 0.5f)
            {
                move = true;
            }
            else
            {
                move = false;
            }
        }
        else
        {
            move = true;
        }
        Direction = new Vector2(Random.Range(-1f, 1f), Random.Range(-1f, 1f));
        if (Direction.x < 0)
        {
            transform.localScale = new Vector3(zPos, zPos, zPos);
        }
        else if (Direction.x > 0)
        {
            transform.localScale = new Vector3(-zPos, zPos, zPos);
        }
        yield return new WaitForSeconds(Random.Range(1f, 3f));
        if (Hlth.dead == false)
        {
            StartCoroutine("TimeToChange");
        }
    }
    /// <summary>
    /// Switching to Kinematic and zeroing velocity holds the body in place while the attack plays.
    /// AttackBoolF switches back to Dynamic and re-enables animationFloat.
    /// </summary>
    public void AttackBoolT()
    {
        rb.velocity = Vector2.zero;
        GetComponent<Rigidbody2D>().bodyType=RigidbodyType2D.Kinematic;
        GetComponent<animationFloat>().enabled = false;
        attacking = true;
    }
    public void AttackBoolF()
    {
        GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Dynamic;
        attacking = false;
        GetComponent<animationFloat>().enabled = true;
    }
    void Attack()
    {
        // TakeDamage runs once for each overlapping collider on layer. A player with two colliders
        // in range loses 2 × Damage.
        Collider2D[] ply = Physics2D.OverlapCircleAll(attckPoint.position, attackRange, layer);
        foreach (Collider2D play in ply)
        {
            PlyrHeal.TakeDamage(Damage);
        }
        Collider2D[] dasht = Physics2D.OverlapCircleAll(attckPoint.position, attackRange, sagLayer);
        foreach (Collider2D dash in dasht)
        {
            // Every collider found on sagLayer is expected to carry HapoFollow.
            dash.GetComponent<HapoFollow>().TakeDamage(Damage);
        }
    }
    void OnDrawGizmosSelected()
    {
        // This draws the attack radius in the editor only once attckPoint is assigned.
        if (attckPoint == null)
        {
            return;
        }
        Gizmos.DrawWireSphere(attckPoint.position, attackRange);
    }
}
