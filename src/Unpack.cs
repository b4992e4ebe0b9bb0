/*
 * Detaches this object from its parent at start, keeping its world position.
 */
using UnityEngine;

public class Unpack : MonoBehaviour
{
    void Start()
    {
        gameObject.transform.parent = null;
    }

}
