/*
 * A collectible that pops when an "Enemy" trigger touches it or when Platform or SikhUnicorn call
 * Des. It spawns two effects and adds one to the TedadBadkonak counter that EndLvlUni later saves.
 */
using UnityEngine;

public class badkonak : MonoBehaviour
{
    public GameObject PArtcle;
    public GameObject aklil;
    TedadBadkonak BadCode;
    // Start is called before the first frame update
    void Start()
    {
        BadCode = FindObjectOfType<TedadBadkonak>();
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Enemy")
        {
            Des();
        }
    }

    public void Des()
    {
        Instantiate(PArtcle, transform.position, Quaternion.identity);
        Instantiate(aklil, transform.position, Quaternion.identity);
        // The counter is found in Start, so Des depends on a TedadBadkonak existing in the scene.
        BadCode.Tdad++;
        Destroy(gameObject);

    }
}
