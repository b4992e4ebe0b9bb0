/*
 * Puts the baby to sleep outside daytime hours by setting pelk.Dead, and wakes it by clearing Dead
 * and calling Shoro. When the player touches the baby while it is awake, a heart appears and a
 * sound plays.
 */
using UnityEngine;

public class KhabBaby : MonoBehaviour
{
    public pelk pelk;

    public Clock saat;

    bool Khabe;

    public GameObject qalb;

    public AudioSource Seda;

    private void Update()
    {
        // Hours before 8 or after 18 count as night. Khabe makes each sleep or wake change run
        // only once.
        if(saat.hours < 8 || saat.hours > 18)
        {
            if(Khabe == false)
            {
                this.pelk.Dead = true;
                Khabe = true;
            }
        }
        else if(saat.hours > 7 || saat.hours < 19)
        {
            if(Khabe == true)
            {
                this.pelk.Dead = false;
                this.pelk.Shoro();
                Khabe = false;
            }
            
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player" && Khabe == false && qalb.activeSelf == false)
        {
            qalb.SetActive(true);
            // The pitch is varied between 0.9 and 1.1 on each touch.
            Seda.pitch = Random.Range(0.9f, 1.1f);
            Seda.Play();
        }
    }
}
