using UnityEngine;

/// <summary>
/// A pickup (fruit, coconut, cooked dish, fish). It lies still until it is enabled; then, after
/// timeToFollow seconds, it moves toward the player until the player's GetItems trigger collects
/// it under SaveName.
/// </summary>
public class ItemMove : MonoBehaviour
{
    public string SaveName;
    public bool Fishe;
    public string AchivName;
    public float timeToFollow;
    float speed = 5f;
    Transform player;

    void Start()
    {
        player = GameObject.FindWithTag("Player").transform;
    }

    void Update()
    {
        if (timeToFollow > 0)
        {
            timeToFollow -= Time.deltaTime;
            return;
        }
        transform.position = Vector3.MoveTowards(transform.position, player.position, speed * Time.deltaTime);
    }
}
