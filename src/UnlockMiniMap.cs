/*
 * Reveals a minimap tile. The first time the player enters its trigger, the sprite switches to
 * Badi and 1 is saved under the GameObject's name, so on later loads Start shows the revealed
 * sprite straight away.
 */
using UnityEngine;

public class UnlockMiniMap : MonoBehaviour
{
    public Sprite Badi;
    SpriteRenderer Avli;
    
    void Start()
    {
        Avli = GetComponent<SpriteRenderer>();
        if(PlayerPrefs.GetInt(this.gameObject.name)==1){
            Avli.sprite = Badi;
        }
    }
    private void OnTriggerEnter2D(Collider2D other) {
        if(other.tag == "Player"){
            Avli.sprite = Badi;
            PlayerPrefs.SetInt(this.gameObject.name, 1);
        }
    }
}
