using UnityEngine;

/// <summary>
/// Shows the water-flask upgrade in the base once it is bought (BuyBase saves it under esm).
/// </summary>
public class WaterCan : MonoBehaviour
{
    public string esm;
    public GameObject Qomqome;

    private void Start()
    {
        Check();
    }

    public void Check()
    {
        if (PlayerPrefs.GetInt(esm) > 0)
        {
            Qomqome.SetActive(true);
        }
    }
}
