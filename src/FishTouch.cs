/*
 * On each left click or touch, casts a zero-length 2D ray at the pointer on touchLayer. If it hits
 * something whose z scale is above 0.5, that object's CatchFish.Catch is called.
 */
using UnityEngine;

public class FishTouch : MonoBehaviour
{
    public LayerMask touchLayer;

    void Update()
    {
        
        if (Input.GetMouseButtonDown(0))
        {
            Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            RaycastHit2D hit = Physics2D.Raycast(mousePos, Vector2.zero, Mathf.Infinity, touchLayer);

            if (hit)
            {
                if(hit.collider.gameObject.transform.localScale.z > 0.5f)
                    hit.collider.gameObject.GetComponent<CatchFish>().Catch();
            }
        }
    }

}
