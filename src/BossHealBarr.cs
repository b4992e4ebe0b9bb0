using UnityEngine;
using UnityEngine.UI;
public class BossHealBarr : MonoBehaviour
{
    public Image heal;
    public AnimalHealth Boss;
    // Update is called once per frame
    void Update()
    {
        // Fill goes from 1 down to 0 as the boss loses health. MaxHealth must not be 0.
        heal.fillAmount = Boss.currentHealth / Boss.MaxHealth;
    }
}
