/*
 * Runs a four-pad code lock on a chest: ZadanPass pads append their Number to Password and call
 * checkPass on the fourth press. The chest opens only when Password equals RamzSahih and the key
 * named by EsmBoss, which AnimalHealth sets on the boss's death, is 1. The opened state is saved
 * under this object's name, so Start reopens the chest and removes the loot.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
//MarBoss
public class PassManager : MonoBehaviour
{
    public string Password;
    public string RamzSahih;
    public Animator ChestAnim;
    public int NumberOfPass;
    public Animator[] anims;
    public ZadanPass[] zdnpass;
    public GameObject doodSami;
    public GameObject loot;
    public string EsmBoss = "MarBoss";
    public SpriteRenderer MiniIcon;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt(gameObject.name) == 1)
        {
            ChestAnim.SetTrigger("open");
            MiniIcon.color = Color.gray;
            Destroy(loot.gameObject);
        }
    }

    public void checkPass()
    {
        if (Password == RamzSahih && PlayerPrefs.GetInt(EsmBoss) == 1)
        {
            ChestAnim.SetTrigger("open");
            MiniIcon.color = Color.gray;
            loot.SetActive(true);
            PlayerPrefs.SetInt(gameObject.name, 1);
        }
        else
        {
            // A failed try resets all pads after 0.3 seconds and shows doodSami for 20 seconds.
            StartCoroutine("waitToUnpush");
            doodSami.SetActive(true);
            StartCoroutine("PosinTime");
        }
    }

    IEnumerator waitToUnpush()
    {
        yield return new WaitForSeconds(0.3f);
        for (int i = 0; i < anims.Length; i++)
        {
            anims[i].SetBool("push", false);
        }
        for (int i = 0; i < zdnpass.Length; i++)
        {
            zdnpass[i].pushed = false;
        }
        Password = "";
        NumberOfPass = 0;
    }
    IEnumerator PosinTime()
    {
        yield return new WaitForSeconds(20);
        doodSami.SetActive(false);
    }
}
