/*
 * Shows a random line in DialBox when the player enters this trigger, chosen by the Clock hour. A
 * DialogSob line appears at hour 7 and a DialogShab line from hour 20 on, each at most once per
 * saved "Day". A Dialog line appears from hour 8 to 19. Entering also calls Istt on the parent's
 * RaftarZanesh, and leaving clears its Ist flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DialogZanesh : MonoBehaviour
{
    Clock Saat;
    public Text Txt;
    public GameObject DialBox;
    public string[] DialogSob;
    public string[] Dialog;
    public string[] DialogShab;
    bool Show;
    bool sob;
    bool shab;
    private int Day;
    RaftarZanesh RftrZn;

    private void Awake()
    {
        Saat = FindObjectOfType<Clock>();
        RftrZn = gameObject.transform.parent.GetComponent<RaftarZanesh>();
    }

  

    // Start is called before the first frame update
    void Start()
    {
        Day = PlayerPrefs.GetInt("Day");

        // The object name plus "Sob" or "Shab" stores the day that line was last shown, so a line
        // already shown today stays hidden after a reload.
        if(PlayerPrefs.GetInt(this.gameObject.name + "Sob") == Day)
        {
            sob = true;
        }
        if(PlayerPrefs.GetInt(this.gameObject.name + "Shab") == Day)
        {
            shab = true;
        }
    }

    void CheckDialog()
    {
        // Hours 0 to 6, or hour 7 once the DialogSob line is done, match no branch and show
        // nothing.
        if(Saat.hours == 7 && !sob)
        {
            DialBox.SetActive(true);
            Txt.text = "" + DialogSob[Random.Range(0, DialogSob.Length)];
            PlayerPrefs.SetInt(this.gameObject.name + "Sob", Day);
            sob = true;
        }
        else if(Saat.hours >= 8 && Saat.hours <= 19)
        {
            DialBox.SetActive(true);
            Txt.text = "" + Dialog[Random.Range(0, Dialog.Length)];
        }
        else if(Saat.hours >= 20 && !shab)
        {
            DialBox.SetActive(true);
            Txt.text = "" + DialogShab[Random.Range(0, DialogShab.Length)];
            PlayerPrefs.SetInt(this.gameObject.name + "Shab", Day);
            shab = true;
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            // Show blocks new lines until FalseDialog ends. The box hides after 5 seconds, and a
            // new line can appear 8 seconds later, 13 seconds in all.
            if (!Show)
            {
                Show = true;
                StartCoroutine(FalseDialog());
                CheckDialog();
            }
            RftrZn.Istt();
        }
       
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            RftrZn.Ist = false;
        }
    }

    IEnumerator FalseDialog()
    {
        yield return new WaitForSeconds(5);
        DialBox.SetActive(false);
        yield return new WaitForSeconds(8);
        Show = false;
    }

}
