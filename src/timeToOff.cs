/*
 * Ends a worker's day by the Clock. At exactly 20:00 it hides btn and shopUi and enables WorkOff
 * to walk the object away. 0.6 s after Start, it deactivates the object if the hour is 5 or
 * earlier, or 20 or later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class timeToOff : MonoBehaviour
{
    public Clock saat;
    public GameObject btn,shopUi;

    void Start()
    {
        StartCoroutine("Wait");
    }

    void Update()
    {
        if (saat.hours == 20 && saat.mins==0)
        {
            btn.SetActive(false);
            shopUi.SetActive(false);
            GetComponent<WorkOff>().enabled = true;
        }
    }

    private IEnumerator Wait()
    {
        yield return new WaitForSeconds(.6f);
        if (saat.hours <= 5 || saat.hours >= 20)
        {
            this.gameObject.SetActive(false);
        }
    }
}
