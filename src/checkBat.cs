/*
 * Puts a bat to sleep at Start by disabling its batMove, AnimalHealth and Animator, plus
 * sedaHeyvonat when Sdaa is set. PlyrChecjBat calls Faal and QeirFaal to switch them all on or off
 * as the player's trigger enters and leaves.
 */
using UnityEngine;

public class checkBat : MonoBehaviour
{
    batMove RanMove;
    AnimalHealth AnimHeal;
    Animator Anim;
    sedaHeyvonat Sedash;
    public bool Sdaa;
    // Start is called before the first frame update
    void Start()
    {
        RanMove = GetComponent<batMove>();
        AnimHeal = GetComponent<AnimalHealth>();
        Anim = GetComponent<Animator>();
        // sedaHeyvonat is looked up only when Sdaa is set at Start, and every toggle checks Sdaa
        // before touching it.
        if (Sdaa == true)
        {
            Sedash = GetComponent<sedaHeyvonat>();
        }

        RanMove.enabled = false;
        AnimHeal.enabled = false;
        Anim.enabled = false;
        if (Sdaa == true)
        {
            Sedash.enabled = false;
        }
    }

    public void QeirFaal()
    {
        RanMove.enabled = false;
        AnimHeal.enabled = false;
        Anim.enabled = false;
        if (Sdaa == true)
        {
            Sedash.enabled = false;
        }

    }

    public void Faal()
    {
        RanMove.enabled = true;
        AnimHeal.enabled = true;
        Anim.enabled = true;
        if (Sdaa == true)
        {
            Sedash.enabled = true;
        }

    }
}
