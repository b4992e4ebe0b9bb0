/*
 * Runs the boy's daily missions from saved state. SelectMission stores the chosen mission and
 * today's Day. Start on a later day pays its xp and item reward, then applies a level-up, updates
 * the level text and locks missions above the current level. The arrays miXp, tedad, itemName,
 * lvlNeed, lvlTaqsim, noeTool, Text, tedadText, Btns and pics share one mission index.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MissionBache : MonoBehaviour {
	public int[] miXp;
	public int[] tedad;
	public string[] itemName;
	int Lvl;
	int Xp;
	int XpNeed;
	int Day;
	int missionDay;
	int miAdad;
	bool Active;
	public Text[] Text;
	public Text[] tedadText;
	public string doing;
	public Text lvlXp;
	public Button[] Btns;
	public int[] lvlNeed;
	public int[] lvlTaqsim;
	public int[] noeTool;
	int kolangLvl;
	int tabarLvl;
	int selahLvl;
	int tedadToGive;
	string zaban;
	public GameObject[] pics;
	public GameObject paper;

	void Start () {
		Day = PlayerPrefs.GetInt ("Day");
		missionDay = PlayerPrefs.GetInt ("boy-mission-day");
		miAdad = PlayerPrefs.GetInt ("boy-mission-num");
		Lvl = PlayerPrefs.GetInt ("boy-level");
		Xp = PlayerPrefs.GetInt ("Boy-xp");
		// XP needed for the next level grows by 50 per level: 50 at level 0, 200 at level 3.
		XpNeed = (Lvl * 50) + 50;
		kolangLvl = PlayerPrefs.GetInt ("KolangBoy");
		tabarLvl = PlayerPrefs.GetInt ("TabarBoy");
		selahLvl = PlayerPrefs.GetInt ("SelahBoy");
		zaban = PlayerPrefs.GetString ("Zabane Bazi");
		if (PlayerPrefs.GetInt ("active-mission") == 1) {
			Active = true;
		}

		// A mission picked today is still running, so its text stays and every button is locked.
		if (missionDay == Day && Active == true) {
			if (zaban == "English") {
				Text [miAdad].text = doing;
			} else if (zaban == "Farsi") {
				Text [miAdad].text = "ﻡﺎﺠﻧﺍ ﻝﺎﺣ ﺭﺩ ﺖﯾﺭﻮﻣﺎﻣ";
			}
			DeactiveBtns ();
		
		} else {
			if ((Day > missionDay) && Active == true) {
				PlayerPrefs.SetInt ("active-mission", 0);
				PlayerPrefs.SetInt ("Boy-xp", Xp + miXp [miAdad]);
				Xp += miXp [miAdad];
				// noeTool picks which tool level adds to the reward: 0 none, 1 KolangBoy, 2
				// TabarBoy, 3 SelahBoy.
				if (noeTool [miAdad] == 0) {
					TedadItem (0);
				} else if (noeTool [miAdad] == 1) {
					TedadItem (kolangLvl);
				} else if (noeTool [miAdad] == 2) {
					TedadItem (tabarLvl);		
				} else if (noeTool [miAdad] == 3) {
					TedadItem (selahLvl);
				}
				PlayerPrefs.SetInt (itemName [miAdad], PlayerPrefs.GetInt (itemName [miAdad]) + tedadToGive);
				StartCoroutine ("complteTxt");
			}

		}
		// At most one level is gained per Start; leftover XP carries over, and level 30 is the
		// cap, with XP cleared.
		if (Xp >= XpNeed && Lvl < 30) {
			Lvl++;
			PlayerPrefs.SetInt ("boy-level", Lvl);
			Xp -= XpNeed;
			XpNeed = (Lvl * 50) + 50;
			PlayerPrefs.SetInt ("Boy-xp", Xp);
		}
		if (Lvl >= 30) {
			PlayerPrefs.SetInt ("boy-level",30);
			PlayerPrefs.SetInt ("Boy-xp",0);
			Lvl = 30;
			Xp = 0;
		}
		if (Lvl < 30) {
			lvlXp.text = "Lvl " + Lvl + "        Xp " + Xp + "/" + XpNeed;
		} else if (Lvl == 30) {
			lvlXp.text = "Lvl " + 30 + "          MAX";
		}

		for (int i = 0; i < lvlNeed.Length; i++) {
			// The shown amount adds only the level bonus, not the tool bonus used in TedadItem.
			int tedadToShow = tedad [i] + (Lvl / lvlTaqsim [i]);
			tedadText [i].text = "x" + tedadToShow + "   xp" + miXp [i];
			if (Lvl < lvlNeed [i]) {
				Btns [i].interactable = false;
				if (zaban == "English") {
					Text [i].text = "Need Lvl " + lvlNeed [i] + " To Unlock";
				}else if(zaban == "Farsi"){
					Text [i].text = " ﻥﺪﺷ ﺯﺎﺑ ﯼﺍﺮﺑ ﻪﻣﺯﻻ Lvl " + lvlNeed [i];
				}
			}

		}

	}

	void TedadItem(int toolLVl){
		// Uses integer division and counts the tool bonus twice; for example, tedad 3, Lvl 7, tool
		// 4 and divisor 3 give 3 + 2 + 1 + 1 = 7.
		tedadToGive = tedad [miAdad] + (Lvl / lvlTaqsim [miAdad] + (toolLVl/lvlTaqsim[miAdad]) + (toolLVl/lvlTaqsim[miAdad]));
	}

	IEnumerator complteTxt(){
		if (zaban == "English") {
			Text [miAdad].text = "Mission Completed";
		} else if (zaban == "Farsi") {
			Text [miAdad].text = "ﺪﺷ ﻡﺎﺠﻧﺍ ﺖﯾﺭﻮﻣﺎﻣ";
		}
		yield return new WaitForSeconds (3f);
		// Clears only if the completion message is still shown, so text set meanwhile, such as by
		// SelectMission, is kept.
		if(Text [miAdad].text == "Mission Completed" || Text [miAdad].text == "ﺪﺷ ﻡﺎﺠﻧﺍ ﺖﯾﺭﻮﻣﺎﻣ"){
			Text [miAdad].text = "";	
		}
	}

	public void SelectMission(int adad){
		PlayerPrefs.SetInt ("active-mission", 1);
		PlayerPrefs.SetInt ("boy-mission-day",Day);
		PlayerPrefs.SetInt ("boy-mission-num",adad);
		if (zaban == "English") {
			Text [adad].text = doing;
		} else if (zaban == "Farsi") {
			Text [adad].text = "ﻡﺎﺠﻧﺍ ﻝﺎﺣ ﺭﺩ ﺖﯾﺭﻮﻣﺎﻣ";
		}
		DeactiveBtns();
		paper.SetActive (true);
		pics [adad].SetActive (true);
	}
	void DeactiveBtns(){
		for (int i = 0; i <= Btns.Length-1; i++) {
			Btns [i].interactable = false;	
		}
	
	}


}
