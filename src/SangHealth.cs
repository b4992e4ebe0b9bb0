/*
 * An object that is destroyed by damage and keeps its destruction under its GameObject name.
 * TakeDamage lowers health and spawns a hit effect. At zero it drops ItemDrop, adds Xp to LevelUp,
 * and saves the current "Day" and the "DesShode" marker. Start on later loads removes the object
 * until GrowDays days have passed, then saves "Salem" so it stays.
 */
using UnityEngine;using System.Collections;
using UnityEngine.UI;

public class SangHealth : MonoBehaviour
{
    public int MaxHealth;
    private int currentHealth;
    public GameObject SangParticl;
    public GameObject hitParticl;
    public GameObject ItemDrop;
    public Transform particlePos;
    public int Xp;
    LevelUp lvl;
    private Animator anim;
    string SaveName;

    public int GrowDays;
    public GameObject golem;
    public bool snow;

    // Start is called before the first frame update
    void Start()
    {
        SaveName = this.gameObject.name;
        currentHealth = MaxHealth;
        lvl = FindObjectOfType<LevelUp>();
        if(this.gameObject.GetComponent<Animator>()!= null)
        {
            anim = this.gameObject.GetComponent<Animator>();
        }

        // If destroyed on day 4 with GrowDays 3, the object is removed on every load before day 7
        // and kept from day 7 on.
        if (PlayerPrefs.GetInt(SaveName) + GrowDays > PlayerPrefs.GetInt("Day") && PlayerPrefs.GetString("String" + SaveName) == "DesShode")
        {
            Destroy(this.gameObject);
        }
        else if (PlayerPrefs.GetInt(SaveName) + GrowDays <= PlayerPrefs.GetInt("Day"))
        {
            PlayerPrefs.SetString("String" + SaveName, "Salem");
        }
    }

    public void TakeDamage(int Damage)
    {
        currentHealth -= Damage;

        if (this.gameObject.GetComponent<Animator>() != null)
        {
            anim.SetTrigger("Hit");
        }

        Instantiate(hitParticl, particlePos.position, hitParticl.transform.rotation);

        if (currentHealth <= 0)
        {
            this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            Instantiate(SangParticl, particlePos.position, particlePos.transform.rotation);
            Instantiate(ItemDrop, particlePos.position, Quaternion.identity);
            lvl.currenXp += Xp;
            PlayerPrefs.SetInt("xp", lvl.currenXp);

            PlayerPrefs.SetInt(SaveName, PlayerPrefs.GetInt("Day"));
            PlayerPrefs.SetString("String" + SaveName, "DesShode");



            // Random.Range(1, 4) returns 1, 2 or 3, so with snow set a golem appears one time in
            // three, placed at z -2.7.
            if (snow && Random.Range(1, 4) == 2)
            {
                Instantiate(golem, new Vector3(particlePos.position.x, particlePos.position.y, -2.7f), Quaternion.identity);
            }
            Destroy(this.gameObject);
        }
    }
    
}
