/*
 * On scene start, finishes a pending build once its day has come, then shows the home at the saved
 * Home index.
 */
using UnityEngine;

public class HomeCheck : MonoBehaviour
{
	private void Start()
	{
		// Example: a build started on day 4 is finished on any load on day 4 or later.
		if (PlayerPrefs.GetString("Build") == "isBuilding" && PlayerPrefs.GetInt("HomeDay") <= PlayerPrefs.GetInt("Day"))
		{
			PlayerPrefs.SetInt("Home", PlayerPrefs.GetInt("NextHome"));
			PlayerPrefs.SetString("Build", "Builded");
		}
		if (this.Homes[PlayerPrefs.GetInt("Home")].gameObject != null)
		{
			this.Homes[PlayerPrefs.GetInt("Home")].SetActive(true);
		}
	}

	public GameObject[] Homes;

	public GameObject Particl;
}
