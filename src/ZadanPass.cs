/*
 * A code pad that, on its first player touch, animates its child, counts the press and appends
 * Number to PassManager's Password, calling checkPass on the fourth press.
 */
using UnityEngine;

public class ZadanPass : MonoBehaviour
{
    public PassManager PassManage;
    public string Number;
    Animator anim;
    public bool pushed;
    // Start is called before the first frame update
    void Start()
    {
        anim=gameObject.transform.GetChild(0).GetComponent<Animator>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // pushed blocks repeat presses until a failed check clears it.
        if (pushed==false && other.tag == "Player")
        {
            anim.SetBool("push", true);
            pushed = true;
            PassManage.NumberOfPass++;
            PassManage.Password += Number;
            if (PassManage.NumberOfPass==4)
            {
                PassManage.checkPass();
            }
        }
    }
}
