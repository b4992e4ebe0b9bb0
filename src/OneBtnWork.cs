/*
 * While this trigger overlaps an object tagged "Harvest", shows a button and keeps that object's
 * FarmFruits. The button's harvest call goes to its Farm method.
 */
using UnityEngine;
using UnityEngine.UI;

public class OneBtnWork : MonoBehaviour
{
    FarmFruits farmCode;

    public GameObject btn;
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Harvest")
        {
            farmCode = other.GetComponent<FarmFruits>();
            btn.SetActive(true);
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Harvest")
        {
            farmCode = null;
            btn.SetActive(false);
        }
    }

    public void harvest()
    {
        farmCode.Farm();
    }

}
