/*
 * Tints the Tree sprite with the Half colour while the player is inside this trigger and restores
 * full on exit, but only while that sprite renderer is enabled.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class HalfOpacity : MonoBehaviour
{
    public Color Half;
    public Color full;
    public SpriteRenderer Tree;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player" && Tree.enabled == true)
        {
            Tree.color = Half;
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player" && Tree.enabled == true)
        {
            Tree.color = full;
        }
    }
}
