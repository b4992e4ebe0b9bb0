/*
 * Enters and leaves the main farm view. OpenFarms saves the player's position and camera zoom, and
 * puts the horse away if one is owned, unparenting a riding player first. It then freezes and
 * moves the player, moves and zooms the camera, turns off camera follow and pan-zoom, and stops
 * the joystick. It also enables FarmThings and the collider on every "FarmG" object. CloseFarms
 * reverses each step, re-parents a riding player to the horse, resets the shield and disables
 * those plots again. Start disables the plots after two seconds so they stay inert until the farm
 * opens.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OpenFarm : MonoBehaviour
{
    private float DefZoom;
    Vector3 DefPlyrPos;
    Vector3 defHorsePos;
    public GameObject Player;
    public GameObject Cam;
    public GameObject btns;
    public GameObject farmBtns;
    public GameObject Horse;

    public Transform Pos;
    public Transform plyrPos;

    public float zoom;

    public bool Open;
    public bool FarmActivate;

    public JoyStick2 joy;

    public ActivateShild shild;



    void Start()
    {
        // Replaces any joystick set in the inspector with the one found in the scene.
        joy = FindObjectOfType<JoyStick2>();
        StartCoroutine("FarmFalseFrst");
    }

    public void OpenFarms()
    {
        DefPlyrPos = Player.transform.position;

        if (PlayerPrefs.GetInt("Horse") == 1)
        {
            if (joy.Riding)
            {
                // The player is detached before the horse is deactivated; otherwise deactivating
                // the parent horse would also deactivate the player.
                Player.transform.parent = null;
            }

            Horse.SetActive(false);
        }
       

        Player.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
        

        // The current zoom is saved on each open so CloseFarms restores whatever zoom the player
        // had.
        DefZoom = Cam.GetComponent<Camera>().orthographicSize;
        Cam.transform.position = Pos.position;
        Player.transform.position = plyrPos.position;

        Cam.GetComponent<NewCamFollow>().enabled = false;
        Cam.GetComponent<panZoom>().enabled = false;
        Cam.GetComponent<Camera>().orthographicSize = zoom;

        joy.InputDir = Vector2.zero;
        joy.JoystickImage.rectTransform.anchoredPosition = Vector2.zero;
        joy.speed = 0;
        joy.Player.velocity = Vector2.zero;
        joy.Anim.SetFloat("speed", 0);

        btns.SetActive(false);
        farmBtns.SetActive(true);
        FarmActivate = true;

        foreach (GameObject farm in GameObject.FindGameObjectsWithTag("FarmG"))
        {
            farm.GetComponent<FarmThings>().enabled = true;
            farm.GetComponent<BoxCollider2D>().enabled = true;
        }
    }
    public void CloseFarms()
    {
        // The position is restored before re-parenting; setting transform.parent keeps the world
        // position, so the player stays where it was put back.
        Player.transform.position = DefPlyrPos;

        Player.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
        Player.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;




        if (PlayerPrefs.GetInt("Horse") == 1)
        {
            Horse.SetActive(true);
            if (joy.Riding)
            {
                Player.transform.parent = Horse.transform;                
            }
        }


        Cam.GetComponent<NewCamFollow>().enabled = true;
        Cam.GetComponent<panZoom>().enabled = true;
        Cam.GetComponent<Camera>().orthographicSize = DefZoom;

        btns.SetActive(true);
        farmBtns.SetActive(false);

        FarmActivate = false;
        joy.speed = joy.speedAsli;

        // The shield is reset through ActivateShild each time the farm closes.
        shild.resetShild();

        foreach (GameObject farm in GameObject.FindGameObjectsWithTag("FarmG"))
        {
            farm.GetComponent<FarmThings>().enabled = false;
            farm.GetComponent<BoxCollider2D>().enabled = false;
        }
    }

    IEnumerator FarmFalseFrst()
    {
        // The plots are found and disabled two seconds after start, not at once.
        yield return new WaitForSeconds(2f);
        foreach (GameObject farm in GameObject.FindGameObjectsWithTag("FarmG"))
        {
            farm.GetComponent<FarmThings>().enabled = false;
            farm.GetComponent<BoxCollider2D>().enabled = false;
        }
    }

}
