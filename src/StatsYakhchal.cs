/*
 * Displays the player's food, water, energy and health. Maximums come once at start from the saved
 * level and clothing bonus. Current values are reloaded from saved floats each frame, and colors
 * tints each text and its parent Image by fraction of maximum.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatsYakhchal : MonoBehaviour {
	public float MaxFood;
	public float MaxWater;
	public float MaxEnrgy;
	public float MaxHealth;
	public float CurFood;
	public float CurWater;
	public float Curenrgy;
	public float CurHealth;
	public Text FoodTxt;
	public Text WaterTxt;
	public Text HealTxt;
	public Text EnergyTxt;
	Image healimg;
	Image energyimg;
	Image foodimg;
	Image watrimg;
	PlayerHealthStafs plyrcod;

	void Start () {
		plyrcod = FindObjectOfType<PlayerHealthStafs> ();
		healimg = HealTxt.transform.GetComponentInParent<Image> ();
		energyimg = EnergyTxt.transform.GetComponentInParent<Image> ();
		foodimg = FoodTxt.transform.GetComponentInParent<Image> ();
		watrimg = WaterTxt.transform.GetComponentInParent<Image> ();
		CheckHealthMealth ();
	
	}

	/// <summary>
	/// Texts show values loaded in the previous frame, since LoadHealthMealth runs last; the first
	/// frame shows the inspector values.
	/// </summary>
	void LateUpdate () {
		FoodTxt.text = CurFood + "/" + MaxFood;
		WaterTxt.text = CurWater + "/" + MaxWater;
		HealTxt.text = CurHealth + "/" + MaxHealth;
		EnergyTxt.text = Curenrgy + "/" + MaxEnrgy;
		colors ();
		LoadHealthMealth ();
	}

	public void LoadHealthMealth() {
		CurWater = PlayerPrefs.GetFloat ("CurWater");
		CurFood = PlayerPrefs.GetFloat("Curfood");
		Curenrgy = PlayerPrefs.GetFloat ("CurEnergy");
		CurHealth = PlayerPrefs.GetFloat("CurHealth");
	}

	public void CheckHealthMealth(){
		MaxWater = 80+PlayerPrefs.GetInt ("level") * 2;
		MaxFood = 80+PlayerPrefs.GetInt ("level") * 2;
		MaxEnrgy = 90+PlayerPrefs.GetInt ("level") * 2;
		// Health adds 5 per level plus the LebasHealth entry for the saved clothing index; level 4
		// with a bonus of 10 gives 130.
		MaxHealth = 100+(PlayerPrefs.GetInt ("level") * 5)+plyrcod.LebasHealth[PlayerPrefs.GetInt("lebas")];
	}

	void colors () {
		//Health
		if (CurHealth > MaxHealth*3/4) {
			// Green above three quarters, white above one quarter, red below one quarter; exactly
			// one quarter matches no branch and keeps the previous color.
			HealTxt.color = Color.green;
			healimg.color = Color.green;
		} else if (CurHealth > MaxHealth/4) {
			HealTxt.color = Color.white;
			healimg.color = Color.white;
		} else if (CurHealth < MaxHealth/4) {
			HealTxt.color = Color.red;
			healimg.color = Color.red;
		}
		//enrgy
		if (Curenrgy > MaxEnrgy*3/4) {
			EnergyTxt.color = Color.green;
			energyimg.color = Color.green;
		} else if (Curenrgy > MaxEnrgy/4) {
			EnergyTxt.color = Color.white;
			energyimg.color = Color.white;
		} else if (Curenrgy <= 10) {
			// Energy turns red only at 10 or below, so values between 10 and a quarter keep the
			// previous color.
			EnergyTxt.color = Color.red;
			energyimg.color = Color.red;
		}
		//food
		if (CurFood > MaxFood*3/4) {
			FoodTxt.color = Color.green;
			foodimg.color = Color.green;
		} else if (CurFood > MaxFood/4) {
			FoodTxt.color = Color.white;
			foodimg.color = Color.white;
		} else if (CurFood < MaxFood/5) {
			// Food and water use a fifth for red: with a maximum of 80 it is green above 60, white
			// above 20 and red below 16, and 16 to 20 keeps the previous color.
			FoodTxt.color = Color.red;
			foodimg.color = Color.red;
		}
		//Water
		if (CurWater > MaxWater*3/4) {
			WaterTxt.color = Color.green;
			watrimg.color = Color.green;
		} else if (CurWater > MaxWater/4) {
			WaterTxt.color = Color.white;
			watrimg.color = Color.white;
		} else if (CurWater < MaxWater/5) {
			WaterTxt.color = Color.red;
			watrimg.color = Color.red;
		}
	}
}
