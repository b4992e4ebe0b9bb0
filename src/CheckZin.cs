/*
 * At start, this disables the button and grays the Image on its first child when the saved value
 * under Name is 0.
 */
using UnityEngine;
using UnityEngine.UI;
public class CheckZin : MonoBehaviour
{
    public string Name;
    void Start()
    {
        if(PlayerPrefs.GetInt(Name) == 0)
        {
            gameObject.GetComponent<Button>().interactable = false;
            gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().color = Color.gray;
        }
    }

   
}
