/*
 * Restores the saved positions of the player, this object and companion objects when the scene
 * starts, then writes them back to PlayerPrefs every two seconds. posX and posY hold the key names
 * for the player's position. Asb and Barfi choose which companion keys are used, and LoadNakon
 * turns off both restoring and saving. Start also stores the active scene's name under
 * "LevelName".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;

public class SavePosition : MonoBehaviour

{
    float interval = 2;
    private float nextTime;
    /// <summary>
    /// These are key names, not values, so separate instances can keep separate positions.
    /// </summary>
    public string posX;
    public string posY;

    private string SceneName;
    public GameObject Player;
    public GameObject Horse;
    public GameObject feed;
    public GameObject Hapo, KhoneHapo;

    public bool Asb;
    public bool LoadNakon, Barfi;
    void Start()
    {
        #region MyRegion
        SceneName = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("LevelName", SceneName);
        if (!LoadNakon)
        {
            // Unsaved keys read as 0, so with no save the player is placed at x 0, y 0.
            Player.transform.position = new Vector3(PlayerPrefs.GetFloat(posX), PlayerPrefs.GetFloat(posY), Player.transform.position.z);
            // This object moves to the same point at z -10.
            transform.position = new Vector3(PlayerPrefs.GetFloat(posX), PlayerPrefs.GetFloat(posY), -10);
        }
        #endregion
        #region asbab nagghih hapo
        // A companion is placed only if its saved flag is 1 and Asb is set. Horse and feed appear
        // together.
        if (PlayerPrefs.GetInt("Horse") == 1 && Asb)
        {
            Horse.SetActive(true);
            feed.SetActive(true);
            Horse.transform.position = new Vector3(PlayerPrefs.GetFloat("AsbX"), PlayerPrefs.GetFloat("AsbY"), Horse.transform.position.z);
        }
        if (PlayerPrefs.GetInt("Hapo") == 1 && Asb)
        {
            Hapo.SetActive(true);
            KhoneHapo.SetActive(true);
            Hapo.transform.position = new Vector3(PlayerPrefs.GetFloat("HapoX"), PlayerPrefs.GetFloat("HapoY"), Hapo.transform.position.z);
        }
        #endregion
        // With Barfi set, Horse is reused but placed from the separate "SortX" and "SortY" keys.
        if (PlayerPrefs.GetInt("Sortme") == 1 && Barfi)
        {
            Horse.SetActive(true);
            Horse.transform.position = new Vector3(PlayerPrefs.GetFloat("SortX"), PlayerPrefs.GetFloat("SortY"), Horse.transform.position.z);
        }
    }
    void Update()
    {
        if (!LoadNakon)
        {
            // Saves once every interval seconds. nextTime grows by interval, so the schedule does
            // not drift.
            if (Time.time >= nextTime)
            {
                PlayerPrefs.SetFloat(posX, Player.transform.position.x);
                PlayerPrefs.SetFloat(posY, Player.transform.position.y);
                #region hapo ba asb

                if (Asb && Horse.activeSelf)
                {
                    PlayerPrefs.SetFloat("AsbX", Horse.transform.position.x);
                    PlayerPrefs.SetFloat("AsbY", Horse.transform.position.y);
                }
                if (Asb && Hapo.activeSelf)
                {
                    PlayerPrefs.SetFloat("HapoX", Hapo.transform.position.x);
                    PlayerPrefs.SetFloat("HapoY", Hapo.transform.position.y);
                }
                // If both Asb and Barfi are set, Horse's position is written to both key sets.
                if (Barfi && Horse.activeSelf)
                {
                    PlayerPrefs.SetFloat("SortX", Horse.transform.position.x);
                    PlayerPrefs.SetFloat("SortY", Horse.transform.position.y);
                }
                #endregion
                nextTime += interval;
            }

        }
    }
    /// <summary>
    /// Sets Time.timeScale back to 1 after a half-second wait.
    /// </summary>
    IEnumerator setTimeone()
    {
        yield return new WaitForSeconds(0.5f);
        Time.timeScale = 1;
    }
}
