using UnityEngine;

public class poisnActive : MonoBehaviour
{
    PlayerHealthStafs plyrHeal;
    // Start is called before the first frame update
    void Start()
    {
        plyrHeal = FindObjectOfType<PlayerHealthStafs>();
    }

    /// <summary>
    /// Poisons the player on each entry into this trigger; staying inside does not poison again.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            plyrHeal.Poisn();
        }
    }

}
