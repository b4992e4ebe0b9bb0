/*
 * Half a second after start, checks once whether Plyr is outside the box set by chap and rast on x
 * and pain and bala on y, and if so moves it to the origin, keeping its z.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LimitKolbe : MonoBehaviour
{
    public GameObject Plyr;
    public float chap;
    public float rast;
    public float bala;
    public float pain;
    void Start()
    {
        StartCoroutine("sabr");
    }




    IEnumerator sabr()
    {
        yield return new WaitForSeconds(0.5f);
        if (Plyr.transform.position.x < chap || Plyr.transform.position.x > rast || Plyr.transform.position.y < pain || Plyr.transform.position.y > bala)
        {
            Plyr.transform.position = new Vector3(0, 0, Plyr.transform.position.z);
        }
    }
}
