/*
 * Toggles NewCamFollow on this object in an endless loop: on for 0.5 s, off for 0.1 s, then the
 * coroutine restarts itself. Following therefore happens in bursts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OnoOff : MonoBehaviour
{
    private void Start()
    {
        StartCoroutine("OnOff");
    }

    private IEnumerator OnOff()
    {
        GetComponent<NewCamFollow>().enabled = true;
        yield return new WaitForSeconds(.5f);
        GetComponent<NewCamFollow>().enabled = false;
        yield return new WaitForSeconds(.1f);
        StartCoroutine("OnOff");
    }
}
