/*
 * Hides Object in Start. Nshon shows it and Qeyb hides it again. Each call does nothing when
 * Object is unset or destroyed.
 */
using UnityEngine;

public class Visible : MonoBehaviour
{
    public GameObject Object;

    private void Start()
    {
        if (Object)
        {
            Object.SetActive(false);
        }
    }
    public void Nshon()
    {
        if (Object)
        {
            Object.SetActive(true);
        }
    }
    public void Qeyb()
    {
        if (Object)
        {
            Object.SetActive(false);
        }
    }
}
