using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Rises MoveSpeed units per second, showing DamageNumber.
/// </summary>
public class FloatingNumber : MonoBehaviour
{
    public float MoveSpeed;
    public int DamageNumber;
    public Text txt;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        txt.text = DamageNumber + "";
        transform.position = new Vector3(transform.position.x, transform.position.y + MoveSpeed * Time.deltaTime,
                                        transform.position.z);
    }
}
