/*
 * Activates the assigned particle object and restarts its ParticleSystem on request.
 */
using UnityEngine;

public class PlayParticle : MonoBehaviour
{
    public GameObject Partcle;

    public void Play()
    {
        Partcle.SetActive(true);
        Partcle.GetComponent<ParticleSystem>().Play();
    }
}
