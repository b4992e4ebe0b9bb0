using UnityEngine;

/// <summary>
/// Health of a pirate: hits from the player and the dog lower it, and at zero the pirate is
/// removed.
/// </summary>
public class PirateHealth : MonoBehaviour
{
    public float MaxHealth;
    public float currentHealth;

    void Start()
    {
        currentHealth = MaxHealth;
    }

    public void TakeDamage(int Damage)
    {
        currentHealth -= Damage;
        if (currentHealth <= 0)
        {
            Destroy(gameObject);
        }
    }
}
