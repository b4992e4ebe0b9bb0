/*
 * Cooks one, two or three dishes at once. Yk, Do and Se set the count through Dota and Seta and
 * move the Tik marker to the chosen button. StartCor runs CookTime, which shows the Narnji burner
 * colour, smoke and sound for coocTime seconds. It then restores Tosi and spawns one copy of
 * Qazaha[adad] at each active sprite. OpenAndGet opens the screen when idle. Once cooking is done,
 * it reads Dota and Seta again to choose which dishes to release, so it relies on the same count
 * that CookTime used.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CookingTech : MonoBehaviour
{
    public SpriteRenderer GoshtSprite, GoshtSprite2, GoshtSprite3;
    public Sprite[] GoshtHa;
    public GameObject[] Qazaha;
    public int adad;
    public GameObject Screen, Btn;
    private bool Pokht;
    private bool Cookingg;
    public int coocTime;
    private GameObject pokhteItem, pokhteItem2, pokhteItem3;
    public bool Seta, Dota;

    public SpriteRenderer Gaz;
    public Color Tosi, Narnji;
    public GameObject Tik;
    public ParticleSystem Smoke;
    public AudioSource Seda;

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
            // Seta is checked before Dota, so if both were true, three dishes would be released.
            if (Seta)
            {
                pokhteItem.GetComponent<ItemMove>().enabled = true;
                pokhteItem.GetComponent<BoxCollider2D>().enabled = true;
                pokhteItem2.GetComponent<ItemMove>().enabled = true;
                pokhteItem2.GetComponent<BoxCollider2D>().enabled = true;
                pokhteItem3.GetComponent<ItemMove>().enabled = true;
                pokhteItem3.GetComponent<BoxCollider2D>().enabled = true;
            }
            else if (Dota)
            {
                pokhteItem.GetComponent<ItemMove>().enabled = true;
                pokhteItem.GetComponent<BoxCollider2D>().enabled = true;
                pokhteItem2.GetComponent<ItemMove>().enabled = true;
                pokhteItem2.GetComponent<BoxCollider2D>().enabled = true;
            }
            else
            {
                pokhteItem.GetComponent<ItemMove>().enabled = true;
                pokhteItem.GetComponent<BoxCollider2D>().enabled = true;
            }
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
        Gaz.color = Narnji;
        Smoke.Play();
        // Each start gives the sound a new pitch between 0.7 and 1.
        Seda.pitch = Random.Range(.7f, 1);
        Seda.Play();
        yield return new WaitForSeconds(coocTime);
        Gaz.color = Tosi;
        Btn.SetActive(true);
        Pokht = true;
        if (Seta)
        {
            GoshtSprite.sprite = GoshtHa[0];
            GoshtSprite2.sprite = GoshtHa[0];
            GoshtSprite3.sprite = GoshtHa[0];
            // All copies take the first sprite's rotation, but each takes its position from its
            // own sprite.
            pokhteItem = Instantiate(Qazaha[adad], GoshtSprite.transform.position, GoshtSprite.transform.rotation);
            pokhteItem2 = Instantiate(Qazaha[adad], GoshtSprite2.transform.position, GoshtSprite.transform.rotation);
            pokhteItem3 = Instantiate(Qazaha[adad], GoshtSprite3.transform.position, GoshtSprite.transform.rotation);
        }
        else if (Dota)
        {
            GoshtSprite.sprite = GoshtHa[0];
            GoshtSprite2.sprite = GoshtHa[0];
            pokhteItem = Instantiate(Qazaha[adad], GoshtSprite.transform.position, GoshtSprite.transform.rotation);
            pokhteItem2 = Instantiate(Qazaha[adad], GoshtSprite2.transform.position, GoshtSprite.transform.rotation);
        }
        else
        {
            GoshtSprite.sprite = GoshtHa[0];
            pokhteItem = Instantiate(Qazaha[adad], GoshtSprite.transform.position, GoshtSprite.transform.rotation);
        }
    }

    /// <summary>
    /// Single dish: clears both flags.
    /// </summary>
    public void Yk(Transform pos)
    {
        Dota = false;
        Seta = false;
        Tik.transform.position = pos.position;
    }
    public void Do(Transform pos)
    {
        Dota = true;
        Seta = false;
        Tik.transform.position = pos.position;
    }
    public void Se(Transform pos)
    {
        Dota = false;
        Seta = true;
        Tik.transform.position = pos.position;
    }
}
