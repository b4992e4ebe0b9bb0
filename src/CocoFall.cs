/*
 * Farm turns on the ItemMove and circle collider of each object in Cocos, then removes this
 * component.
 */
using UnityEngine;

public class CocoFall : MonoBehaviour
{
    public GameObject[] Cocos;

    public void Farm()
    {
        for(int i = 0; i < Cocos.Length; i++)
        {
            Cocos[i].GetComponent<ItemMove>().enabled = true;
            Cocos[i].GetComponent<CircleCollider2D>().enabled = true;
            Destroy(GetComponent<CocoFall>());
        }
        
    }
}
