/*
 * Shows the shield button only when the saved MagicShild count is at least 1 and passes presses to
 * the player's Shild method. ColdDownShild disables the button and counts a label down from nine
 * seconds, and resetShild stops that countdown and restores the starting state.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ActivateShild : MonoBehaviour
{
    PlayerHealthStafs ply;
    public Text Sec;
    int ColdDownTime = 9;
    Image AxBtn;
    void Start()
    {
        ply = FindObjectOfType<PlayerHealthStafs>();
        AxBtn = GetComponent<Image>();
        Check();
    }
    public void Check()
    {
        if (PlayerPrefs.GetInt("MagicShild") >= 1)
        {
            AxBtn.enabled = true;
        }
        else
        {
            AxBtn.enabled = false;
        }
    }
    public void ActivaShild()
    {
        ply.Shild();
    }
    public IEnumerator ColdDownShild()
    {
        GetComponent<Button>().interactable = false;
        Sec.gameObject.SetActive(true);
        // With ColdDownTime at 9 the label reads 9s, then 8s and so on to 1s; the tick after 1s
        // brings the count to 0 and re-enables the button.
        Sec.text = ColdDownTime + "s";
        yield return new WaitForSeconds(1);
        ColdDownTime--;
        if (ColdDownTime > 0)
        {
            // Each second starts a new coroutine by name instead of looping, which lets
            // StopCoroutine("ColdDownShild") in resetShild end the chain.
            StartCoroutine("ColdDownShild");
        }
        else
        {
            GetComponent<Button>().interactable = true;
            Sec.gameObject.SetActive(false);
            ColdDownTime = 9;
        }
    }
    /// <summary>
    /// Restores the button and stops a countdown already running.
    /// </summary>
    public void resetShild()
    {
        StopCoroutine("ColdDownShild");
        GetComponent<Button>().interactable = true;
        Sec.gameObject.SetActive(false);
        ColdDownTime = 9;
    }
}
