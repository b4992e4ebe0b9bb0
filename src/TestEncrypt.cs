using UnityEngine;

public class TestEncrypt : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Debug.Log(Encrypt.Encrypts("LorvevoAldarel"));
        Debug.Log(Encrypt.Decrypt(""));
    }
}
