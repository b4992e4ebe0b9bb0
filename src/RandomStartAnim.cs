/*
 * Gives each animated object a random playback speed between 0.75 and 1.2, so copies drift out of
 * step.
 */
using UnityEngine;

public class RandomStartAnim : MonoBehaviour
{

    Animator Anim;
    void Start()
    {
        Anim = GetComponent<Animator>();
        Anim.speed = Random.Range(0.75f, 1.2f);
    }
}
