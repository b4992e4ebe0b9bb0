/*
 * Picks up colliders tagged Items. It plays the pickup sound at a random pitch and adds one to the
 * item's saved count, and for fish also to its achievement count. Tomatto, Khiar and fish objects
 * are deactivated, and all other items are destroyed.
 */
using UnityEngine;

public class GetItems : MonoBehaviour
{
    AudioSource seda;
 
    void Start()
    {
        seda = GetComponent<AudioSource>();
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Items")
        {
            seda.pitch = Random.Range(0.8f, 1.4f);
            seda.Play();
            ItemMove itm = other.GetComponent<ItemMove>();
            PlayerPrefs.SetInt(itm.SaveName,PlayerPrefs.GetInt(itm.SaveName) + 1);
            if(itm.Fishe == true)
            {
                itm.timeToFollow = 2;
                PlayerPrefs.SetInt(itm.AchivName, PlayerPrefs.GetInt(itm.AchivName) + 1);
            }
            if(itm.SaveName == "Tomatto" || itm.SaveName == "Khiar" || itm.Fishe == true)
            {
                other.gameObject.SetActive(false);
            }
            else
            {
                Destroy(other.gameObject);
            }
           
        }
    }
}
