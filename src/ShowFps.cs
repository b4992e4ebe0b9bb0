using UnityEngine;
using UnityEngine.UI;

public class ShowFps : MonoBehaviour {

    Text txt;

	// Use this for initialization
	void Start ()
    {
        txt = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Instant rate from the last frame only, so the number jumps each frame; unscaled, it
        // ignores Time.timeScale.
        float fps = 1/Time.unscaledDeltaTime;
        txt.text = fps + " fps";
	}
}
