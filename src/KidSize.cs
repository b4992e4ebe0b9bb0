/*
 * Scales the kid by the saved "boy-level". The size is 0.19 below level 3, then 0.2, 0.22, 0.24
 * and 0.26 from levels 3, 6, 9 and 12. The x scale is negated, which mirrors the object. For kid
 * objects, a coroutine copies the size into animationFloat.zPos after half a second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KidSize : MonoBehaviour
{
    float newZ = 0.19f;
    int lvl;

    public bool kid;

    animationFloat codeCharkhesh;

    // Start is called before the first frame update
    void Start()
    {
        lvl = PlayerPrefs.GetInt("boy-level");

        codeCharkhesh = GetComponent<animationFloat>();

        if (lvl >= 12)
        {
            newZ = 0.26f;
        }
        else if (lvl >= 9)
        {
            // For example, level 10 fails the 12 test and passes the 9 test, giving 0.24.
            newZ = 0.24f;
        }
        else if (lvl >= 6)
        {
            newZ = 0.22f;
        }
        else if (lvl >= 3)
        {
            newZ = 0.2f;
        }

        transform.localScale = new Vector3(-newZ, newZ, newZ);

        if (kid)
        {
            // Started by its name string, so this string must match the coroutine's method name.
            StartCoroutine("setSize");
        }
        
    }
    IEnumerator setSize()
    {
        yield return new WaitForSeconds(0.5f);
        codeCharkhesh.zPos = newZ;
    }
}
