using UnityEngine;

/// <summary>
/// Copies Sample's sprite colour every frame, so it follows live colour changes.
/// </summary>
public class colorEquls : MonoBehaviour
{
    public GameObject Sample;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        gameObject.GetComponent<SpriteRenderer>().color = Sample.GetComponent<SpriteRenderer>().color;
    }
}
