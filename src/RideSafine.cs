/*
 * Spends one PowerCell to travel to the scene named lvlName. Update keeps pwerCll and its label in
 * step with PlayerPrefs every frame, and Fly relies on that cached value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class RideSafine : MonoBehaviour
{
    public string lvlName;
    public GameObject loadingscene;
    public GameObject SafeRider;
    public bool Seda;
    public Text Txt;

    int pwerCll;

    private void Update()
    {
        pwerCll = PlayerPrefs.GetInt("PowerCell");
        Txt.text = "" + pwerCll + " (1)";
        if (pwerCll >= 1)
        {
            Txt.color = Color.white;
        }
        else
        {
            Txt.color = Color.red;
        }
    }
    public void Fly()
    {
        if (pwerCll >= 1)
        {
            // Writes fixed coordinates to the PosXBarfi and PosYBarfi keys before the new scene
            // loads.
            PlayerPrefs.SetFloat("PosXBarfi", -11f);
            PlayerPrefs.SetFloat("PosYBarfi", -117f);

            pwerCll--;
            PlayerPrefs.SetInt("PowerCell", pwerCll);
            if (Seda)
            {
                GetComponent<AudioSource>().Play();
            }
            StartCoroutine("LevelCo");
            SafeRider.SetActive(false);
        }
    }
    IEnumerator LevelCo()
    {
        loadingscene.SetActive(true);
        // The loading screen is shown first, and the coroutine then waits for the async load to
        // finish.
        AsyncOperation asyncLoad = SceneManager.LoadSceneAsync(lvlName);
        yield return asyncLoad;
    }
}
