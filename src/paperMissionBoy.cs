/*
 * Shows the mission paper and the active mission's picture at start when the boy's saved mission
 * was picked today, reading the keys MissionBache writes.
 */
using UnityEngine;
public class paperMissionBoy : MonoBehaviour {
	public GameObject[] pics;
	public GameObject paper;
	int Day;
	int missionDay;
	int miAdad;
	bool Active;
	void Start () {
		Day = PlayerPrefs.GetInt ("Day");
		missionDay = PlayerPrefs.GetInt ("boy-mission-day");
		miAdad = PlayerPrefs.GetInt ("boy-mission-num");
		if (PlayerPrefs.GetInt ("active-mission") == 1) {
			Active = true;
		}
		if (missionDay == Day && Active == true) {
			paper.SetActive (true);
			pics [miAdad].SetActive (true);
		}
	}
}
