/*
 * Quits the application when exiting is called; Application.Quit has no effect inside the Unity
 * Editor.
 */
using UnityEngine;

public class exit : MonoBehaviour {
  public void exiting()
    {
        Application.Quit();
    }
}
