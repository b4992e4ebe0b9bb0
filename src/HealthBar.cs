using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fill equals the shared static health over Maxhealth; e.g. 25 of 100 fills a quarter.
/// </summary>
public class HealthBar : MonoBehaviour
{
    Image healthBar;
    public float Maxhealth;
    public static float health;
    // Start is called before the first frame update
    void Start()
    {
        healthBar = GetComponent<Image>();
        // Every Start resets the shared health to this bar's maximum.
        health = Maxhealth;
    }

    // Update is called once per frame
    void Update()
    {
        healthBar.fillAmount = health / Maxhealth;
    }
}
