/*
 * Puts an animal to sleep at Start by disabling its RandomMove, AnimalHealth and Animator.
 * PlayerChckAnimal calls Faal when the player's trigger reaches it and QeirFaal when it leaves,
 * toggling those components together with every object in Parts.
 */
using UnityEngine;

public class CheckAnimal : MonoBehaviour
{
    public GameObject[] Parts;
    RandomMove RanMove;
    AnimalHealth AnimHeal;
    animationFloat AnimFloat;
    Animator Anim;
    // Start is called before the first frame update
    void Start()
    {
        // Start leaves Parts as set in the scene; only QeirFaal deactivates them.
        RanMove = GetComponent<RandomMove>();
        AnimHeal = GetComponent<AnimalHealth>();
        AnimFloat = GetComponent<animationFloat>();
        Anim = GetComponent<Animator>();
        RanMove.enabled = false;
        AnimHeal.enabled = false;
        Anim.enabled = false;
    }

    public void QeirFaal()
    {
        RanMove.enabled = false;
        AnimHeal.enabled = false;
        Anim.enabled = false;
        for (int i = 0; i < Parts.Length; i++)
        {
            Parts[i].SetActive(false);
        }
    }

    public void Faal()
    {
        RanMove.enabled = true;
        AnimHeal.enabled = true;
        Anim.enabled = true;
        for (int i = 0; i < Parts.Length; i++)
        {
            Parts[i].SetActive(true);
        }
    }
}
