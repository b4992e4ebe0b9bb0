/*
 * Mounts and dismounts the player by toggling Savar. Mounting moves the player to pos, parents it
 * under pos's parent, makes it kinematic, zeroes the joystick and hides Pa and every entry in
 * Btns. Dismounting reverses this and drops the player 3 units below. The state is saved under
 * "savare asb", and Start remounts half a second in when the saved value is 1 or more.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
#region Description
/* این کد برای سوار شدن بر اسب یا قاطر و اینها هست
 */
#endregion
public class SvarShodnAsb : MonoBehaviour
{
    private JoyStick2 Joy;
    public Transform pos;
    public GameObject Pa, Plyr;
    private Rigidbody2D Player;
    public bool Savar;
    public GameObject[] Btns;

    private void Start()
    {
        Joy = FindObjectOfType<JoyStick2>();
        Player = Plyr.GetComponent<Rigidbody2D>();
        if (PlayerPrefs.GetInt("savare asb") >= 1)
        {
            StartCoroutine("Sabr");
        }
    }
    IEnumerator Sabr()
    {
        yield return new WaitForSeconds(0.5f);
        SvarSho();
    }
    public void SvarSho()
    {
        if (!Savar)
        {
            PlayerPrefs.SetInt("savare asb", 1);
            // Kinematic, so physics stops moving the player while it follows the parent transform.
            Player.bodyType = RigidbodyType2D.Kinematic;
            Joy.InputDir = Vector2.zero;
            Joy.JoystickImage.rectTransform.anchoredPosition = Vector2.zero;
            Savar = true;
            Plyr.transform.position = pos.transform.position;
            Plyr.transform.parent = pos.transform.parent;
            Joy.Riding = true;
            Pa.SetActive(false);
            // Joy.Asb stays on the "Player" layer while ridden, and dismounting returns it to
            // "Default".
            Joy.Asb.layer = LayerMask.NameToLayer("Player");
            // Makes the scale positive and equal on all axes. For example, an x of -1.2 becomes
            // 1.2, 1.2, 1.2.
            float scale = Mathf.Abs(Plyr.transform.localScale.x) ;
            Plyr.transform.localScale = new Vector3(scale, scale, scale);
            #region 7aza
            for (int i = 0; i < Btns.Length; i++)
            {
                Btns[i].SetActive(false);
            }
            #endregion
        }
        else
        {
            Joy.Asb.layer = LayerMask.NameToLayer("Default");
            PlayerPrefs.SetInt("savare asb", 0);
            Player.bodyType = RigidbodyType2D.Dynamic;
            Savar = false;
            Joy.Riding = false;
            Plyr.transform.parent = null;
            // z is set to -1, the same depth Revive uses.
            Plyr.transform.position = new Vector3(Plyr.transform.position.x, Plyr.transform.position.y - 3f, -1);
            Pa.SetActive(true);
            // Leaves only rotation locked on the dismounted body.
            Plyr.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
            Plyr.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;

        }
    }

    /// <summary>
    /// Snaps the player to pos and reparents it, leaving Savar and physics unchanged.
    /// </summary>
    public void SetPos()
    {
        Plyr.transform.position = pos.transform.position;
        Plyr.transform.parent = pos.transform.parent;
    }

}
