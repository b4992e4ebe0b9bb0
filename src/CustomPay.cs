/*
 * Charges 600 saved coins to load the scene named in lvlName, showing loadingscene while it loads.
 * LateUpdate keeps coin current and colours txt red below 600 and white otherwise.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CustomPay : MonoBehaviour
{
    public GameObject loadingscene;
    public string lvlName;
    private int coin;
    public Text txt;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    private void LateUpdate()
    {
        coin = PlayerPrefs.GetInt("Coin");
        if (coin < 600)
        {
            txt.color = Color.red;
        }
        else if(coin >= 600)
        {
            txt.color = Color.white;
        }

    }

    public void Load()
    {
        // Uses coin as read by the last LateUpdate. With 750 saved, 150 is written back before
        // loading starts.
        if (coin >= 600)
        {
            coin -= 600;
            PlayerPrefs.SetInt("Coin", coin);
            StartCoroutine(LevelCo());
        }
    }

    IEnumerator LevelCo()
    {
        loadingscene.SetActive(true);
        AsyncOperation AO = SceneManager.LoadSceneAsync(lvlName);
        yield return AO;
    }
}
