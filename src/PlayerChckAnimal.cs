/*
 * Wakes colliders tagged animal as they enter this trigger and puts them to sleep on exit;
 * AnimalHealth.Die removes that tag from carcasses.
 */
using UnityEngine;

public class PlayerChckAnimal : MonoBehaviour {
    private void OnTriggerEnter2D(Collider2D other) {
        if (other.tag == "animal")
        {
            other.GetComponent<CheckAnimal>().Faal();
        }
    }
    private void OnTriggerExit2D(Collider2D other) {
        if (other.tag == "animal")
        {
            other.GetComponent<CheckAnimal>().QeirFaal();
        }
    }
}
