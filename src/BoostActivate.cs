/*
 * Shows the boost button only when the saved Boost level is at least 1. A press raises the
 * joystick's speedAsli to 9 and plays a particle effect for a span read from SecSpeed at that
 * level, and a fifteen-second button cooldown runs alongside it. reset restores the button, sets
 * speed 6 and hides the particles.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BoostActivate : MonoBehaviour
{
    JoyStick2 Joy;
    public Text Sec;
    int ColdDownTime = 15;
    public ParticleSystem prtcl;
    public int[] SecSpeed;
    Image BtnAx;
    // Start is called before the first frame update
    void Start()
    {
        Joy = FindObjectOfType<JoyStick2>();
        BtnAx = GetComponent<Image>();
        Check();
    }
    public void Check()
    {
        if (PlayerPrefs.GetInt("Boost") >= 1)
        {
            BtnAx.enabled = true;
        }else
        {
            BtnAx.enabled = false;
        }
    }
    public void ActivateBoost()
    {
        
            StartCoroutine("SpeedTime");
        
    }
    IEnumerator SpeedTime()
    {
       
        // The cooldown starts before the boost wait, so both run at the same time.
        StartCoroutine("ColdDown");
        // JoyStick2.Update copies speedAsli into speed whenever the player isn't attacking, so the
        // boost takes effect from the next frame.
        Joy.speedAsli = 9;
        prtcl.gameObject.SetActive(true);
        prtcl.Stop();
        var main = prtcl.main;
        // The saved level indexes SecSpeed directly, so the array needs an entry for every level;
        // level 2 with SecSpeed {0, 4, 6} gives 6 seconds.
        main.duration = SecSpeed[PlayerPrefs.GetInt("Boost")];
        prtcl.Play();
        yield return new WaitForSeconds(SecSpeed[PlayerPrefs.GetInt("Boost")]);
        Joy.speedAsli = 6;
        
    }
    IEnumerator ColdDown()
    {
        GetComponent<Button>().interactable = false;
        Sec.gameObject.SetActive(true);
        Sec.text = ColdDownTime + "s";
        yield return new WaitForSeconds(1);
        ColdDownTime--;
        if (ColdDownTime > 0)
        {
            StartCoroutine("ColdDown");
        }else
        {
            GetComponent<Button>().interactable = true;
            Sec.gameObject.SetActive(false);
            ColdDownTime = 15;
        }
    }
    public void reset()
    {
        GetComponent<Button>().interactable = true;
        Sec.gameObject.SetActive(false);
        ColdDownTime = 15;
        Joy.speedAsli = 6f;
        prtcl.gameObject.SetActive(false);
    }
}
