/*
 * Each late frame, switches this sprite between its on and off images, and the Noor object with
 * it, according to three saved resource counts.
 */
using UnityEngine;

public class OnoOffKoore : MonoBehaviour
{
  private SpriteRenderer KoreBase;
  public Sprite KoreOff;
  public Sprite KoreOn;
  public GameObject Noor;
  // Start is called before the first frame update
    void Start()
    {
        KoreBase=gameObject.GetComponent<SpriteRenderer>();
    }

    void LateUpdate()
    {
		int TedadZFire=PlayerPrefs.GetInt("tedad-zoqal");
		int TedadOAhn=PlayerPrefs.GetInt("tedad-ahn");
		int TedadOTlh=PlayerPrefs.GetInt("tedad-tala");
		// Any one count of one or more turns it on; it turns off only when all three are zero or
		// below.
		if(TedadZFire>=1||TedadOAhn>=1||TedadOTlh>=1)
		{
           KoreBase.sprite=KoreOn;
           Noor.SetActive(true);
		}
		else
		{
		   KoreBase.sprite=KoreOff;
		   Noor.SetActive(false);
		   
		}
    }
}
