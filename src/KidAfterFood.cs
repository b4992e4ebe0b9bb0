using UnityEngine;

/// <summary>
/// Walks the kid through MoveSpots in order at Speed. After the last spot it re-enables
/// RaftarZanesh and disables itself.
/// </summary>
public class KidAfterFood : MonoBehaviour
{
    public Transform[] MoveSpots;
    public float Speed;
    public int SpotNum;

    Animator Anim;
    RaftarZanesh MoveCode;
    KidAfterFood afteFoodCode;

    // Start is called before the first frame update
    void Start()
    {
        Anim = GetComponent<Animator>();
        MoveCode = GetComponent<RaftarZanesh>();
        // When only one KidAfterFood is attached, this is this component, so disabling it stops
        // this Update.
        afteFoodCode = GetComponent<KidAfterFood>();
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = Vector3.MoveTowards(transform.position, MoveSpots[SpotNum].position, Speed * Time.deltaTime);
        // The speed parameter stays at 1 every frame, even at a spot.
        Anim.SetFloat("speed", 1f);

        // A spot counts as reached within 0.2 units. After the last spot, SpotNum resets to 0, so
        // the next enable starts the route from the first spot again.
        if (Vector2.Distance(transform.position, MoveSpots[SpotNum].position) < 0.2f)
        {
            if (SpotNum < MoveSpots.Length - 1)
            {
                SpotNum += 1;
            }
            else
            {
                MoveCode.enabled = true;
                SpotNum = 0;
                afteFoodCode.enabled = false;
            }
        }

       
    }
}
