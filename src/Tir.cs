/*
 * A projectile. On spawn, it works out its damage from the saved gun and gun skill, and its
 * direction from which way the player faces, or the mount while riding. It then moves sideways
 * each frame and is destroyed after 3 seconds. When it hits an "animal" or "Enemy", it deals
 * damage, spawns a floating number and removes itself.
 */
using UnityEngine;

public class Tir : MonoBehaviour {
    public float moveSpeed;
    private bool chap;
    private bool ras;
    public GameObject FloatNum;
    private int AddGun;
    private int Damage;
    public int[] Damages;
    public int[] drsadDmage;
    JoyStick2 joy;
    
    // Start is called before the first frame update
    void Start () {
        joy = FindObjectOfType<JoyStick2> ();
        AddGun = PlayerPrefs.GetInt ("Gun");
        Player = GameObject.Find ("PLAYER").transform;
        GetComponent<BoxCollider2D> ().enabled = true;

        // The skill bonus is a percentage of the base damage, using integer division. For example,
        // base 30 with bonus 15 gives 30 + 450 / 100 = 34.
        Damage = Damages[AddGun] + (drsadDmage[(PlayerPrefs.GetInt("GunSkill"))] * Damages[AddGun]) / 100 ;

        // A positive x scale sets chap (moving left), and a negative one sets ras (moving right).
        // A scale of exactly 0 sets neither, so the projectile stays still.
        if (!joy.Riding) {
            if (Player.localScale.x > 0) {
            chap = true;
        } else if (Player.localScale.x < 0) {
            ras = true;
            }
        } else if (joy.Riding) {
            if (joy.Asb.transform.localScale.x > 0) {
                chap = true;
            } else if (joy.Asb.transform.localScale.x < 0) {
                ras = true;
        }
        }
        

    }

    // Update is called once per frame
    void Update () {
        if (ras) {
            transform.Translate (Vector3.right * Time.deltaTime * moveSpeed);
            Destroy (gameObject, 3f);
        } else if (chap) {
            transform.Translate (Vector3.left * Time.deltaTime * moveSpeed);
            Destroy (gameObject, 3f);
        }
    }
    private void OnTriggerEnter2D (Collider2D other) {
        if (other.tag == "animal" || other.tag == "Enemy") {
            // The object hit must carry an AnimalHealth component.
            other.GetComponent<AnimalHealth> ().TakeDamage (Damage);
            var floatingNum = Instantiate (FloatNum, other.transform.position, Quaternion.identity);
            floatingNum.GetComponent<FloatingNumber> ().DamageNumber = Damage;
            Destroy (gameObject);
        }

    }

    public Transform Player;
}
