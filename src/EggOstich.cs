/*
 * Defines empty Start and Update methods, so the component does nothing.
 */
using UnityEngine;

public class EggOstich : MonoBehaviour
{
    void Start()
    {
        
    }

    
    void Update()
    {
        
    }
}
