/*
 * Once "Space Ship" is stored as 1, swaps Old and Gorga out for New at scene start; otherwise the
 * scene stays as built.
 */
using UnityEngine;

public class CheckSafine : MonoBehaviour
{
    public GameObject Old;
    public GameObject New;
    public GameObject Gorga;

    private void Start()
    {
        if(PlayerPrefs.GetInt("Space Ship") == 1)
        {
            Old.SetActive(false);
            Gorga.SetActive(false);
            New.SetActive(true);
            
        }
    }
}
