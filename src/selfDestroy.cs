/*
 * Des destroys the GameObject this component is attached to.
 */
using UnityEngine;

public class selfDestroy : MonoBehaviour
{
    public void Des(){
        Destroy(this.gameObject);
    }
}
