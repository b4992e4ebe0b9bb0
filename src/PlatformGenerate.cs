/*
 * Builds a level once at start by placing TedadPlatform random platform prefabs as children of
 * this object, each higher than the last. With Map set, it also moves End above the topmost
 * platform.
 */
using UnityEngine;

public class PlatformGenerate : MonoBehaviour
{
    public GameObject[] Platform;
    public int TedadPlatform = 200;
    public float levelWith = 50;
    public float minY;
    public float MaxY;
    public float MaxZ;
    public float MinZ;
    public bool Map;
    public GameObject End;
    void Start()
    {
        Vector3 pos = new Vector3();
        for (int i = 0; i < TedadPlatform; i++)
        {
            // y only ever grows, so the platforms climb. For example, 200 platforms with minY 1
            // and MaxY 3 end between about y 200 and 600, while x spreads across plus or minus
            // levelWith.
            pos.y += Random.Range(minY, MaxY);
            pos.x = Random.Range(-levelWith, levelWith);
            pos.z = Random.Range(MinZ, MaxZ);
            GameObject platform = Instantiate(Platform[Random.Range(0, Platform.Length)], pos, Quaternion.identity);
            platform.transform.SetParent(gameObject.transform);
        }

        if(Map==true)
        {
            // End sits one MaxY above the last platform, at x 0 and z 0.
            pos.y += MaxY;
            pos.x =0;
            pos.z = 0;
            End.transform.position = pos;
        }
    }


    // Update is called once per frame
    void Update()
    {
        
    }
}
