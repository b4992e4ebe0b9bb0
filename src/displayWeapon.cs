using UnityEngine;

/// <summary>
/// Shows the sprite whose index is stored under esm; a missing key gives index 0.
/// </summary>
public class displayWeapon : MonoBehaviour
{
    public string esm;
    public Sprite[] sprites;

    int index;


    // Start is called before the first frame update
    void Start()
    {
        index = PlayerPrefs.GetInt(esm);
        // A stored index at or beyond sprites.Length throws.
        gameObject.GetComponent<SpriteRenderer>().sprite = sprites[index];
    }

   
}
