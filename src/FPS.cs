/*
 * Sets Unity's target frame rate to 60 as soon as the object wakes.
 */
using UnityEngine;

public class FPS : MonoBehaviour {
	void Awake () {
        Application.targetFrameRate = 60;
}
}
