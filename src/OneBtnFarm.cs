/*
 * Shows one action button while this trigger overlaps an object tagged "Farm". It keeps that
 * farm's OpenFarm component, or its OpenBarfiFarm when Barfi is set. Pressing the button opens
 * that farm and resets the boost through BoostActivate.
 */
using UnityEngine;

public class OneBtnFarm : MonoBehaviour
{
    OpenFarm OpnFarmcod;

    OpenBarfiFarm BarfiFarmCod;


    public GameObject btn;

    BoostActivate bost;

    public bool Barfi;
    void Start()
    {
        bost = FindObjectOfType<BoostActivate>();
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Farm")
        {
            if (!Barfi)
            {
                OpnFarmcod = other.GetComponent<OpenFarm>();
            }
            else
            {
                BarfiFarmCod = other.GetComponent<OpenBarfiFarm>();
            }
                btn.SetActive(true);
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Farm")
        {
            // Both references are cleared on exit with the button hidden, so the button is only
            // usable inside a farm trigger.
            OpnFarmcod = null;
            BarfiFarmCod = null;
            btn.SetActive(false);
        }
    }

    public void OpenFarmBtn(){
        if (!Barfi)
        {
            OpnFarmcod.OpenFarms();
        }
        else
        {
            BarfiFarmCod.OpenFarms();
        }

            bost.reset();

    }
}
