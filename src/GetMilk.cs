/*
 * Daily milking for one animal, keyed by this object's name. Start decides from saved day numbers
 * whether it can be milked today. doshidan spawns shir, pauses RandomMove through timetowait, and
 * records the day and the xp.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GetMilk : MonoBehaviour {
	public Transform pos;
	public GameObject shir;
	GameObject shirObjct;
	public bool Milked;
	MilkBtn milkbtnCod;
	public GameObject Mame;
	public GameObject yonje;

	void Start () {
		milkbtnCod = FindObjectOfType<MilkBtn> ();
		// The animal can't be milked today if it was already milked today, if its feed day plus
		// one is before Day, or if it is already marked. Fed on day 5, Day 7 counts as unfed, Day
		// 6 does not. The mark is then saved for today, so a reload keeps it.
		if (PlayerPrefs.GetInt (gameObject.name+"milked day") == PlayerPrefs.GetInt("Day") ||
			PlayerPrefs.GetInt (yonje.gameObject.name+ "feed day")+1 < PlayerPrefs.GetInt("Day") ||
			PlayerPrefs.GetInt (gameObject.name+"shir ndare day") == PlayerPrefs.GetInt("Day")){
				Milked = true;
				Mame.transform.localScale = new Vector2 (1, 1);
			PlayerPrefs.SetInt (gameObject.name+"shir ndare day",PlayerPrefs.GetInt("Day"));
		}
	}

	public void doshidan () {
		if (!Milked) {
			StartCoroutine ("timetowait");
			milkbtnCod.btn.SetActive (false);
			shirObjct = Instantiate(shir,pos.position,Quaternion.identity);
			Milked = true;
			Mame.transform.localScale = new Vector2 (1, 1);
			PlayerPrefs.SetInt (gameObject.name+"milked day",PlayerPrefs.GetInt("Day"));
            PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 8);

        }
		
	}

	IEnumerator timetowait () {
		GetComponent<RandomMove> ().speed = 0f;
		yield return new WaitForSeconds (1f);
		shirObjct.GetComponent<BoxCollider2D> ().enabled = true;
		yield return new WaitForSeconds (1f);
		GetComponent<RandomMove> ().speed = 3f;

	}
}
