/*
 * Harvestable plant whose harvest day and state are saved under its parent's name; Start decides
 * whether it has regrown, and Farm releases the fruits, adds experience and saves the day.
 */
using UnityEngine;

public class FarmFruits : MonoBehaviour {
	public GameObject[] Fruits; 
	private LevelUp lvl;
	private string Esm;
    public int DayToGrow;
    private int CurDay;
    public bool DontDes;
	// Use this for initialization
	void Start () {
		Esm = gameObject.transform.parent.gameObject.name;
		lvl = FindObjectOfType<LevelUp> ();
		// Example: harvested on day 4 with DayToGrow 3; on day 7, 4+3<=7 resets the state and the
		// plant stays, while on day 6 the plant and its fruits are destroyed.
		if (PlayerPrefs.GetInt ("Esm" + Esm) + DayToGrow <= PlayerPrefs.GetInt ("Day") && PlayerPrefs.GetString (Esm) == "chide") {
			PlayerPrefs.SetString (Esm , "nachide");
		}
		else if (PlayerPrefs.GetInt ("Esm" + Esm) + DayToGrow > PlayerPrefs.GetInt ("Day") && PlayerPrefs.GetString (Esm) == "chide") {
			for (int i = 0; i < Fruits.Length; i++) {
				Destroy (Fruits [i].gameObject);
			}
			Destroy (gameObject);
		}
	}

	public void Farm () {
		for (int i = 0; i < Fruits.Length; i++) {
			Fruits [i].GetComponent<ItemMove> ().enabled = true;
			Fruits [i].GetComponent<CircleCollider2D> ().enabled = true;
		}
		lvl.currenXp = lvl.currenXp + Fruits.Length;
		PlayerPrefs.SetInt ("xp", lvl.currenXp);
		CurDay = PlayerPrefs.GetInt ("Day");
		PlayerPrefs.SetInt ("Esm" + Esm , CurDay);
		PlayerPrefs.SetString (Esm , "chide");
		Destroy (gameObject);
	}
}
