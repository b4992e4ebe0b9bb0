/*
 * Activates Morq at start once the saved Morq count reaches adad.
 */
using UnityEngine;

public class CoopManage : MonoBehaviour
{
    public GameObject Morq;
    public int adad;
    void Start()
    {
        if(PlayerPrefs.GetInt("Morq") >= adad)
        {
            Morq.SetActive(true);
        }
    }

    
}
