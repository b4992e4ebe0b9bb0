using UnityEngine;

/// <summary>
/// Destroys its own GameObject about two seconds after it appears, counted in scaled time.
/// </summary>
public class OffManage : MonoBehaviour
{


    float Secs;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The check comes before the increment, so destruction happens on the first frame after
        // two seconds have built up.
        if (Secs >= 2)
        {
            Destroy(this.gameObject);
        } else
        {
            Secs += Time.deltaTime;
        }
    }



}
