/*
 * Turns on the Home entry whose index is the value saved under esm, or index 0 if nothing is
 * saved.
 */
using UnityEngine;

public class CheckBaase : MonoBehaviour
{
    public string esm = "Base Barfi";
    public GameObject[] Home;
    int Add;

    private void Start() {
        Add = PlayerPrefs.GetInt(esm);
        Home[Add].SetActive(true);
    }
}
