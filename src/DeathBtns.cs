/*
 * Handles the death screen buttons. ResPawn reloads the Map with the player's position reset and
 * item counts cut, Revive spends roh to bring the player back in place, and reviveAD does the same
 * at no cost.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class DeathBtns : MonoBehaviour
{
    public GameObject LoadingSc;
    private Player plyr;
    private SavePosition saveCode;

    public string[] ItemName;
    // Start is called before the first frame update
    void Start()
    {
        plyr = FindObjectOfType<Player>();
        saveCode = FindObjectOfType<SavePosition>();
    }
    public void ResPawn()
    {
        PlayerPrefs.SetInt("ZendeSho", 1);
        // The SavePosition component is removed before the load, and the saved map position is
        // zeroed.
        Destroy(saveCode);
        PlayerPrefs.SetFloat("PosXMap", 0f);
        PlayerPrefs.SetFloat("PosYMap", 0f);
        // Counts of 200 or less are halved with integer division, so 7 becomes 3 and 200 becomes
        // 100; larger counts lose a flat 100, so 300 becomes 200.
        for (int i = 0; i < ItemName.Length; i++)
        {
            if (PlayerPrefs.GetInt(ItemName[i]) < 201)
            {
                PlayerPrefs.SetInt(ItemName[i], PlayerPrefs.GetInt(ItemName[i]) / 2);
            }
            else
            {
                PlayerPrefs.SetInt(ItemName[i], PlayerPrefs.GetInt(ItemName[i]) - 100);
            }
        }
        StartCoroutine("LevelCo");
    }

    IEnumerator LevelCo()
    {
        LoadingSc.SetActive(true);
        AsyncOperation asyncLoad = SceneManager.LoadSceneAsync("Map");
        yield return asyncLoad;
    }

    public void Revive()
    {
        // The price grows with level, so level 5 costs 20 roh; with too little roh nothing
        // happens.
        int RevivePrice = 15 + PlayerPrefs.GetInt("level");
        if (PlayerPrefs.GetInt("roh") >= RevivePrice)
        {
            PlayerPrefs.SetInt("roh", PlayerPrefs.GetInt("roh") - RevivePrice);
            plyr.gameObject.GetComponent<Animator>().SetTrigger("Revive");
            this.gameObject.SetActive(false);
            plyr.GetComponent<PlayerHealthStafs>().Revive();
        }
        
    }

    public void reviveAD()
    {
        plyr.gameObject.GetComponent<Animator>().SetTrigger("Revive");
        this.gameObject.SetActive(false);
        plyr.GetComponent<PlayerHealthStafs>().Revive();
    }

    

}
