/*
 * Moves one enemy along its local right and turns it toward the first "Enemy"-tagged object until
 * it has fed. On contact it stops and plays its animation. After timetoEat it damages AbnbatHeal,
 * leaves a random Gaz object attached to it, and then flies on without steering. It is destroyed
 * once it leaves the area of x within 13 and y within 9. Each tap removes one Health, and at zero
 * the enemy is replaced by MorcheDead and emtiaz is added to the saved score.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MorcheMove : MonoBehaviour
{
    public float speed;
    private float curSpeed;
    private Animator anim;
    public Transform target;
    public Transform posDahn;
    public GameObject[] Gaz;
    public bool khorde;
    public GameObject MorcheDead;
    public GameObject gazPartcl;
    AbnbatHeal Abnbat;
    public int emtiaz;
    public int Health;
    public GameObject Punch;

    public float Mspeed;

    // Start is called before the first frame update
    void Start()
    {
        curSpeed = speed;
        anim= GetComponent<Animator>();
        target = GameObject.FindWithTag("Enemy").transform;
        Abnbat = FindObjectOfType<AbnbatHeal>();


        anim.SetFloat("M",Mspeed);
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.right * Time.deltaTime * curSpeed);

        if (khorde == false )
        {
            // While the target is inactive, steering pauses and the enemy keeps its last heading.
            if (target.gameObject.activeSelf == true)
            {
                Vector3 relative = target.position - transform.position;
                float angle = Mathf.Atan2(relative.y, relative.x) * Mathf.Rad2Deg;
                transform.rotation = Quaternion.Euler(0, 0, angle );
            }
        }

        // This check is the only cleanup for enemies that are not tapped to death.
        if (transform.position.x < -13 || transform.position.x > 13  || transform.position.y < -9 || transform.position.y > 9)
        {
            Destroy(gameObject);
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Enemy" &&khorde == false)
        {
            curSpeed = 0;
            anim.SetBool("wasa" ,true);
            StartCoroutine("timetoEat");
        }
    }

    IEnumerator timetoEat()
    {

        // The enemy plays 0.5 s of the eating animation before dealing damage, then waits 0.6 s
        // more before leaving. khorde stays false until then.
        yield return new WaitForSeconds(0.5f);
        Abnbat.TakeDamage();
        // Making the target its parent means the spawned Gaz moves with it.
        Instantiate(Gaz[Random.Range(0 , Gaz.Length)],posDahn.position ,transform.rotation).transform.parent = Abnbat.transform;
        Instantiate(gazPartcl, posDahn.position,transform.rotation);
        yield return new WaitForSeconds(0.6f);
        khorde = true;
        curSpeed = speed;
        anim.SetBool("wasa", false);
    }

    public void  OnMouseDown()
    {
        Health--;

        Instantiate(Punch , transform.position,Quaternion.identity);

        // With Health 3, the third tap kills. Every tap spawns Punch, including the killing one.
        if (Health <= 0)
        {
            Instantiate(MorcheDead, new Vector3(transform.position.x,transform.position.y,4), transform.rotation);
            PlayerPrefs.SetInt("ScoreMorcheKoshi" , PlayerPrefs.GetInt("ScoreMorcheKoshi") + emtiaz);
            Destroy(gameObject);

        }
    }
}
