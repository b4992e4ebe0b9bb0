/*
 * Fishing loop: StartFishing freezes the joystick and starts FishingTime, which keeps opening a
 * 3.7 second bite window. EndFishing stops the loop and lands a random fish only if it is called
 * inside that window. The stored rod level picks the wait range, and Drink refills the player's
 * water.
 */
using UnityEngine;
using System.Collections;

public class Fishing : MonoBehaviour {
	private Player plyr;
	private Animator AnimPlyr;
	public GameObject Bait , Partcle, FishBtn , CntrlBtn , endBtn;
	public GameObject[] Fish;
	private bool FishIsHere , Fishingg;
	private GameObject PrtcleOb;
	private BoostActivate bost;
	public AudioSource FishSFX;
	private JoyStick2 joy;
	public int[] Max , Min;
	private int Add;

	void Start () {
		plyr = FindObjectOfType<Player> ();
		AnimPlyr = plyr.gameObject.GetComponent<Animator> ();
		bost = FindObjectOfType<BoostActivate> ();
		joy = FindObjectOfType<JoyStick2> ();
		// Used as an index into Min and Max, so both arrays need an entry for every stored rod
		// level.
		Add = PlayerPrefs.GetInt ("Fishing Rod");
	}

	public void StartFishing () {
		joy.JoystickImage.rectTransform.anchoredPosition = Vector2.zero;
		joy.speed = 0f;
		joy.Player.velocity = Vector2.zero;
		joy.Anim.SetFloat ("speed", 0);
		Fishingg = true;
		FishBtn.SetActive (false);
		CntrlBtn.SetActive (false);
		AnimPlyr.SetBool ("Fishing", true);
		StartCoroutine ("FishingTime");
		plyr.AllGHalaf ();
		endBtn.SetActive (true);
		bost.reset ();
	}

	public void EndFishing () {
		endBtn.SetActive (false);
		Fishingg = false;
		StopCoroutine ("FishingTime");
		AnimPlyr.SetBool ("Fishing" , false);
		StartCoroutine ("TrueBtn");
		if (FishIsHere) {
			// Adds 10 experience straight into preferences, then parents a random fish to the
			// bait.
			PlayerPrefs.SetInt ("xp", PlayerPrefs.GetInt ("xp") + 10);
			FishIsHere = false;
			Destroy(PrtcleOb.gameObject);
			int RndFish = Random.Range(0 , Fish.Length);
			Fish[RndFish].transform.position = Bait.transform.position;
			Fish[RndFish].SetActive(true);
			Fish[RndFish].transform.parent = Bait.transform;
			// Forces a positive uniform scale, so a localScale.x of -0.5 becomes (0.5, 0.5, 0.5).
			float Zed = Mathf.Abs(Fish[RndFish].transform.localScale.x);
			Fish[RndFish].transform.localScale = new Vector3(Zed, Zed, Zed);
		}
	}

	IEnumerator FishingTime () {
		// Integer Random.Range excludes the maximum, so Min 3 and Max 8 waits 3 to 7 seconds.
		yield return new WaitForSeconds (Random.Range(Min [Add] , Max [Add]));
		if (Fishingg) {
			PrtcleOb = Instantiate (Partcle, Bait.transform.position, Quaternion.identity);
			FishIsHere = true;
			FishSFX.Play ();
			yield return new WaitForSeconds (3.7f);
			Destroy (PrtcleOb.gameObject);
			FishIsHere = false;
		}
		// Restarts by string name so that EndFishing's StopCoroutine("FishingTime") can halt the
		// chain.
		if (Fishingg) {
			StartCoroutine ("FishingTime");
		}
	}

	IEnumerator TrueBtn () {
		yield return new WaitForSeconds (3.55f);
		FishBtn.SetActive (true);
		CntrlBtn.SetActive (true);
	}

	public void Drink () {
		// Refills only when water is below the maximum, so drinking at full water plays no sound.
		if (plyr.GetComponent<PlayerHealthStafs> ().CurWater < plyr.GetComponent<PlayerHealthStafs> ().MaxWater) {
			plyr.GetComponent<PlayerHealthStafs> ().CurWater = plyr.GetComponent<PlayerHealthStafs> ().MaxWater;
			plyr.GetComponent<PlayerHealthStafs> ().WaterTxt.color = Color.white;
			GetComponent<AudioSource>().pitch = Random.Range(0.8f , 1.4f);
			GetComponent<AudioSource>().Play();
			PlayerPrefs.SetInt ("water", 5);
		}
	}


}
