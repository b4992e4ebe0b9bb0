/*
 * Runs one cooking slot. When the slot is idle, OpenAndGet opens the choice screen. StartCor hides
 * the screen and button and waits coocTime seconds, then spawns the dish Qazaha[adad] at a
 * sprite's position and marks it cooked. The next OpenAndGet enables the dish's ItemMove and
 * collider and resets the slot. Pokht and Cookingg together keep the screen closed during cooking.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Cooking : MonoBehaviour
{
    public SpriteRenderer GoshtSprite, GoshtSprite2;
    public Sprite[] GoshtHa;
    public GameObject[] Qazaha;
    public int adad;
    public GameObject Screen, Btn;
    private bool Pokht;
    private bool Cookingg;
    public int coocTime;
    private GameObject pokhteItem;
    public bool Shomine;

    private void Start()
    {
    }

    public void OpenAndGet()
    {
        if (Pokht == false && Cookingg == false)
        {
            Screen.SetActive(true);
        }
        if (Pokht == true)
        {
            Cookingg = false;
            Pokht = false;
            pokhteItem.GetComponent<ItemMove>().enabled = true;
            pokhteItem.GetComponent<BoxCollider2D>().enabled = true;
        }
    }

    public void StartCor()
    {
        StartCoroutine("CookTime");
    }

    private IEnumerator CookTime()
    {
        Cookingg = true;
        Btn.SetActive(false);
        Screen.SetActive(false);
        yield return new WaitForSeconds(coocTime);
        Btn.SetActive(true);
        Pokht = true;
        // Index 6 uses the second sprite's position and rotation. Every other index uses the first
        // sprite's position with no rotation.
        if (adad == 6)
        {
            pokhteItem = Instantiate(Qazaha[adad], GoshtSprite2.transform.position, GoshtSprite2.transform.rotation);
            GoshtSprite2.sprite = GoshtHa[0];
            if (Shomine)
            {
                pokhteItem.transform.localScale = GoshtSprite2.transform.localScale;
            }
        }
        else
        {
            GoshtSprite.sprite = GoshtHa[0];
            pokhteItem = Instantiate(Qazaha[adad], GoshtSprite.transform.position, Quaternion.identity);
            if (Shomine)
            {
                pokhteItem.transform.localScale = GoshtSprite.transform.localScale;
            }
        }
    }
}
