/*
 * Collects items the robot touches: each collider tagged Items adds one to the PlayerPrefs count
 * under its ItemMove.SaveName and plays a sound at a random pitch.
 */
using UnityEngine;

public class RoboGetItem : MonoBehaviour {

    AudioSource seda; 

    // Use this for initialization
    void Start ()
    {
        seda = GetComponent<AudioSource>();
		
	}
	
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Items")
        {
            seda.pitch = Random.Range(0.8f, 1.4f);
            seda.Play();

            PlayerPrefs.SetInt(other.GetComponent<ItemMove>().SaveName, PlayerPrefs.GetInt(other.GetComponent<ItemMove>().SaveName) + 1);

            // Items with these two save names are only deactivated; all others are destroyed.
            if (other.GetComponent<ItemMove>().SaveName == "Tomatto" || other.GetComponent<ItemMove>().SaveName == "Khiar")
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
