/*
 * Gives the attached AudioSource a random pitch from 0.8 to 1.3, once at start.
 */
using UnityEngine;

public class randomPitchStart : MonoBehaviour
{
    private void Start()
    {
        GetComponent<AudioSource>().pitch = Random.Range(0.8f,1.3f);
    }
    private void Update()
    {
        
    }
}
