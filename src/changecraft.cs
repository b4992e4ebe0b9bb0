/*
 * Switches between tabs: Changes shows one panel, hides the rest, optionally refreshes inventory
 * food and selection, and optionally highlights this button in yellow while setting the listed
 * buttons white.
 */
using UnityEngine;
using UnityEngine.UI;
public class changecraft : MonoBehaviour
{
    public GameObject OpenChz;
    public GameObject[] CloseChz;
    selectItems sel;
    CheckFoodChiz foodChz;
    public bool invetory;
    public bool ChangeColor;
    Image btn;
    public Image[] Btns;

    // Start is called before the first frame update
    void Start()
    {
        // Only inventory tabs look up and refresh the food checker and selector; other tabs skip
        // them.
        if (invetory)
        {
            sel = FindObjectOfType<selectItems>();
            foodChz = FindObjectOfType<CheckFoodChiz>();
            foodChz.CheckFood();
        }
        btn = gameObject.GetComponent<Image>();
    }
    public void Changes()
    {
        OpenChz.SetActive(true);
        for (int i = 0; i < CloseChz.Length; i++)
        {
            CloseChz[i].SetActive(false);
        }
        if (invetory)
        {
            foodChz.CheckFood();
            sel.Reset();

        }

        if (ChangeColor)
        {
            // This button turns yellow before the listed buttons are set white.
            btn.color = Color.yellow;
            foreach (Image button in Btns)
            {
                button.color = Color.white;
            }
        }
    }
}
