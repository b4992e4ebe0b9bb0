/*
 * Controls a pet dog that wanders or follows the player, attacks nearby enemies, levels up, and
 * can be downed and revived. While it is not following, Update moves the body along a Direction
 * that TimeToChange rerolls every one to three seconds. While it is following, FixedUpdate moves
 * it toward the player, or toward asb when riding, and goes faster the farther away it is. Update
 * also scans two layers and sets Bzan, which turns on the attck animation. AttackBoolT and
 * AttackBoolF bracket an attack, and Attack deals damage and grants XP. Level, XP and the dead
 * flag are kept in PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class HapoFollow : MonoBehaviour
{
    public float speed;

    public float speedAgro;
    public GameObject Target;
    public GameObject plyr;
    public GameObject asb;
    /// <summary>
    /// Each component is between -1 and 1 and the vector is not normalized, so wander speed ranges
    /// from 0 up to about 1.41 times speed.
    /// </summary>
    Vector2 Direction;
    Rigidbody2D rb;
    public Animator Anim;
    public float S;
    public bool move;
    public bool Agro;
    public float dis;
    public bool attacking;
    public Transform attckPoint;
    public Transform backpoint;
    public float attackRange;
    public LayerMask layer;
    public LayerMask layer2;
    public int Damage;
    /// <summary>
    /// Found in Start. While the player is dead, the dog neither follows nor starts attacks.
    /// </summary>
    private PlayerHealthStafs PlyrHeal;
    private bool Bzan;
    /// <summary>
    /// Set by Update when a valid target is in range and cleared only in AttackBoolF, so it stays
    /// true until an attack finishes.
    /// </summary>
    private bool poshteshe;
    public bool Khorde;
    public bool follow;
    public GameObject FloatNum;

    private JoyStick2 joy;

    public GameObject lvlPartcle;

    private int CurHealth;
    private int MaxHealth;
    public GameObject hitpartcl;
    public GameObject dmgFloat;
    public GameObject stars;
    public GameObject CollBtn;
    /// <summary>
    /// True from Bemir until Revive. While it is set, the dog cannot move, follow or start an
    /// attack.
    /// </summary>
    private bool DownShod;
    public GameObject ReviveBtn;
    void Start()
    {
       rb = GetComponent<Rigidbody2D>();
        StartCoroutine("TimeToChange");
        Anim = GetComponent<Animator>();
        PlyrHeal = FindObjectOfType<PlayerHealthStafs>();
        joy = FindObjectOfType<JoyStick2>();
        int dogLevel = PlayerPrefs.GetInt("Dog Level");
        // Scale grows by 0.01 per level from 0.36, so level 20 gives 0.56. Attack applies the same
        // formula again on level up.
        transform.localScale = new Vector3(0.36f + dogLevel * 0.01f, 0.36f + dogLevel * 0.01f, 0.36f + dogLevel * 0.01f);
        // Level 5 gives 130 + 5 * 13 = 195 health at start, and Revive gives the same.
        MaxHealth = 130 + dogLevel * 13;
        CurHealth = MaxHealth;
        // The saved dead flag keeps the dog downed across loads until Revive clears it.
        if (PlayerPrefs.GetInt("Hapo Dead") >= 1)
        {
            Bemir();
        }
    }


    void Update()
    {
        // Animation speed comes from velocity only while wandering, because FixedUpdate sets these
        // parameters itself while following.
        if (!follow)
        {
            S = rb.velocity.magnitude / 3;
            Anim.SetFloat("Multi", S);
            Anim.SetFloat("ss", Mathf.Abs(rb.velocity.x + rb.velocity.y));
        }
        
        // Following moves the body through MovePosition in FixedUpdate, so velocity is held at
        // zero here whenever the dog follows, attacks or is down.
        if(move && !follow && !attacking && !DownShod)
        {
            rb.velocity = Direction * speed;
        }
        else
        {
            rb.velocity = Vector2.zero;
        }
      
        int dogLevel = PlayerPrefs.GetInt("Dog Level");
        // Range grows by 0.05 per level, so level 10 gives 2.6. Attack and the gizmo reuse this
        // stored value.
        attackRange = 2.1f + dogLevel * 0.05f;
        Collider2D[] hitenemies = Physics2D.OverlapCircleAll(attckPoint.position, attackRange, layer);
        foreach (Collider2D enemy in hitenemies)
        {
            // Animals on layer count only when they are hurt or agro, so calm animals at full
            // health are ignored. Each collider hit here must carry AnimalHealth and RandomMove.
            if(enemy.GetComponent<AnimalHealth>().currentHealth < enemy.GetComponent<AnimalHealth>().MaxHealth || enemy.GetComponent<RandomMove>().Agro)
            {
                Bzan = true;
            }
           
        }
        Collider2D[] hitenemies2 = Physics2D.OverlapCircleAll(attckPoint.position, attackRange, layer2);
        foreach (Collider2D enemy in hitenemies2)
        {
            // Pirates on layer2 count as targets while their health is above zero.
            if (enemy.GetComponent<PirateHealth>().currentHealth > 0)
            {
                Bzan = true;
            }

        }
        // While attacking is true and Bzan is set, neither branch applies, so attck keeps its
        // value until the attack ends.
        if (Bzan && !PlyrHeal.dead && !attacking && !DownShod)
        {
            Anim.SetBool("attck", true);
        }
        else if(!Bzan || PlyrHeal.dead)
        {
        
            Anim.SetBool("attck", false);
        }
    }
       
    void FixedUpdate()
    {
       
        if (follow && !PlyrHeal.dead && !DownShod)
        {
            // The target is asb when the joystick reports riding, and the player otherwise.
            if (joy.Riding)
            {
                Target = asb.gameObject;
            }
            else
            {
                Target = plyr.gameObject;
            }
            var dir = (Target.transform.position - rb.transform.position).normalized;
            
            // Speed is chosen by distance: over 7 moves at 13, over 5 at 11, over 2.5 at
            // speedAgro, over 1.6 at half of speedAgro, and closer than that it stops and sets ss
            // to 0. For example, at distance 6 the dog covers 11 units per second.
            if (Vector3.Distance (transform.position, Target.transform.position) > 7f && !attacking)
            {
                rb.MovePosition(rb.transform.position + dir * 13 * Time.fixedDeltaTime);
                Anim.SetFloat("Multi", 1.7f);
                Anim.SetFloat("ss", 1);
            }else
            if (Vector3.Distance(transform.position, Target.transform.position) > 5f && !attacking)
            {
                rb.MovePosition(rb.transform.position + dir * 11 * Time.fixedDeltaTime);
                Anim.SetFloat("Multi", 1.5f);
                Anim.SetFloat("ss", 1);
            }else
            if (Vector3.Distance(transform.position, Target.transform.position) > 2.5f && !attacking)
            {
                rb.MovePosition(rb.transform.position + dir * speedAgro * Time.fixedDeltaTime);
                Anim.SetFloat("Multi", 1);
                Anim.SetFloat("ss", 1);
            }else
            if (Vector3.Distance(transform.position, Target.transform.position) > 1.6f && !attacking)
            {
                rb.MovePosition(rb.transform.position + dir * speedAgro /2 * Time.fixedDeltaTime);
                Anim.SetFloat("Multi", 0.5f);
                Anim.SetFloat("ss", 1);
            }else
            {
                Anim.SetFloat("ss", 0);
            }
        }
    }

    public void TakeDamage(int Damage)
    {
        // Health has no lower clamp. Any hit that brings it to 0 or below saves the dead flag and
        // downs the dog.
        CurHealth -= Damage;
        Instantiate(hitpartcl, transform.position, hitpartcl.transform.rotation);
        GameObject PopUpDamage = Instantiate(dmgFloat, transform.position, Quaternion.identity);
        PopUpDamage.GetComponent<FloatingNumber>().DamageNumber = Damage;
        PopUpDamage.GetComponent<FloatingNumber>().txt.color = Color.red;
        if (CurHealth <= 0)
        {
            PlayerPrefs.SetInt("Hapo Dead", 1);
            Bemir();
        }
    }

    public void Bemir()
    {
        // Freezes the body as kinematic, stops the breath, sound and pelk components, and moves
        // the dog off its Pet layer. Revive undoes each of these steps and also resets health.
        DownShod = true;
        attacking = false;
        Anim.SetTrigger("dead");
        rb.velocity = Vector2.zero;
        GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
        GetComponent<animationFloat>().enabled = false;
        GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
        GetComponent<DogBreath>().dead = true;
        GetComponent<DogBreath>().StopCor();
        GetComponent<sedaHeyvonat>().dead = true;
        GetComponent<sedaHeyvonat>().StopCor();
        GetComponent<pelk>().Dead = true;
        GetComponent<pelk>().Pelkk.SetActive(true);
        this.gameObject.layer = LayerMask.NameToLayer("Default");
        this.stars.SetActive(true);
        // Hides the collect button and the button it holds, and shows ReviveBtn in their place.
        CollBtn.GetComponent<DecectFishSpot>().btn.gameObject.SetActive(false);
        CollBtn.SetActive(false);
        ReviveBtn.SetActive(true);
    }

    public void Revive()
    {
        DownShod = false;
        attacking = false;
        Anim.SetTrigger("revive");
        // Clearing the saved flag means the next Start no longer downs the dog.
        PlayerPrefs.SetInt("Hapo Dead", 0);
        GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Dynamic;
        GetComponent<animationFloat>().enabled = true;
        GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
        // Only FreezeRotation remains after these two assignments.
        GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        GetComponent<DogBreath>().dead = false;
        // The breath, sound and pelk coroutines are started again because Bemir stopped them.
        StartCoroutine(GetComponent<DogBreath>().timesh());
        GetComponent<sedaHeyvonat>().dead = false;
        StartCoroutine(GetComponent<sedaHeyvonat>().randomPlay());
        GetComponent<pelk>().Dead = false;
        StartCoroutine(GetComponent<pelk>().pelkZdn());
        GetComponent<pelk>().Pelkk.SetActive(false);
        this.gameObject.layer = LayerMask.NameToLayer("Pet");
        this.stars.SetActive(false);
        CollBtn.SetActive(true);
        ReviveBtn.SetActive(false);

        int dogLevel = PlayerPrefs.GetInt("Dog Level");
        // Revived health is what a fresh start gives, 130 + 13 per level.
        MaxHealth = 130 + dogLevel * 13;
        CurHealth = MaxHealth;
        Anim.SetBool("attck", false);
    }

    public IEnumerator TimeToChange()
    {
        // With Khorde set the dog always wanders, and otherwise it moves on about half of the
        // cycles.
        if(!Khorde)
        {
            move = Random.value > 0.5f;
        }
        else
        {
            move = true;
        }
       
        Direction = new Vector2(Random.Range(-1.0f, 1.0f), Random.Range(-1.0f, 1.0f));
        yield return new WaitForSeconds(Random.Range(1f, 3f));
        // Starts itself again by name after a random wait of 1 to 3 seconds, so the loop runs for
        // the object's whole lifetime.
        StartCoroutine("TimeToChange");
    }

    public void AttackBoolT()
    {
        // Looks for an enemy on layer in a circle of radius 1 at backpoint. If one is there and no
        // attack is running, x scale is negated to turn the dog around.
        poshteshe = Physics2D.OverlapCircle(backpoint.position, 1, layer);
        if (poshteshe && !attacking)
        {
            transform.localScale = new Vector3(transform.localScale.x * -1, transform.localScale.y, transform.localScale.z);
        }
        rb.velocity = Vector2.zero;
        // The body is kinematic during the attack so other bodies cannot push it.
        GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
        GetComponent<animationFloat>().enabled = false;
        attacking = true;
    }
    public void AttackBoolF()
    {
       
        GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Dynamic;
        attacking = false;
        // Clearing Bzan means Update must find a target again before the next attack starts.
        Bzan = false;
        GetComponent<animationFloat>().enabled = true;
    }

    void Attack()
    {
        
        
        // Each enemy in range is hit once per call, and each hit grants 5 XP, so XP rises by 5 for
        // every target. Damage is 5 plus the level and is read again for each target, so a level
        // gained earlier in the loop raises the later hits.
        Collider2D[] hitenemies = Physics2D.OverlapCircleAll(attckPoint.position, attackRange, layer);
        foreach (Collider2D enemy in hitenemies)
        {
            
            int dogLevel = PlayerPrefs.GetInt("Dog Level");
            Damage = 5 + dogLevel;
            enemy.GetComponent<AnimalHealth>().TakeDamage(Damage);
            var floatingNum = Instantiate(FloatNum, enemy.transform.position, Quaternion.identity);
            floatingNum.GetComponent<FloatingNumber>().DamageNumber = Damage;

            int currentXp = PlayerPrefs.GetInt("Dog Xp");
            currentXp += 5;
            PlayerPrefs.SetInt("Dog Xp", currentXp);
           
            // XP needed is 50 plus 80 per level, so level 0 needs 50 (ten hits) and level 3 needs
            // 290. Excess XP carries over, at most one level is gained per hit, and the level
            // stops at 20.
            int lvlNeed = 50 + dogLevel * 80;
            if (currentXp >= lvlNeed && dogLevel < 20)
            {
                lvlPartcle.SetActive(true);
                currentXp -= lvlNeed;
                dogLevel++;
                PlayerPrefs.SetInt("Dog Xp", currentXp);
                PlayerPrefs.SetInt("Dog Level", dogLevel);
                transform.localScale = new Vector3(0.36f + dogLevel * 0.01f, 0.36f + dogLevel * 0.01f, 0.36f + dogLevel * 0.01f);
            }
        }
        Collider2D[] hitenemies2 = Physics2D.OverlapCircleAll(attckPoint.position, attackRange, layer2);
        foreach (Collider2D enemy in hitenemies2)
        {
            int dogLevel = PlayerPrefs.GetInt("Dog Level");
            Damage = 5 + dogLevel;
            enemy.GetComponent<PirateHealth>().TakeDamage(Damage);
            var floatingNum = Instantiate(FloatNum, enemy.transform.position, Quaternion.identity);
            floatingNum.GetComponent<FloatingNumber>().DamageNumber = Damage;

            int currentXp = PlayerPrefs.GetInt("Dog Xp");
            currentXp += 5;
            PlayerPrefs.SetInt("Dog Xp", currentXp);
            int lvlNeed = 50 + dogLevel * 80;
            if (currentXp >= lvlNeed && dogLevel < 20)
            {
                lvlPartcle.SetActive(true);
                currentXp -= lvlNeed;
                dogLevel++;
                PlayerPrefs.SetInt("Dog Xp", currentXp);
                PlayerPrefs.SetInt("Dog Level", dogLevel);
                transform.localScale = new Vector3(0.36f + dogLevel * 0.01f, 0.36f + dogLevel * 0.01f, 0.36f + dogLevel * 0.01f);
            }
        }
    }
    /// <summary>
    /// Draws the attack circle in the editor while the object is selected.
    /// </summary>
    private void OnDrawGizmosSelected()
    {
        if (attckPoint == null)
            return;
        Gizmos.DrawWireSphere(attckPoint.position, attackRange);
    }

}
