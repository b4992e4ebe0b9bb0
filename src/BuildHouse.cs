/*
 * Shows, for one house tier, how much of each resource the player holds against what the tier
 * needs, and spends those resources when the player builds. Update reads the counts from
 * PlayerPrefs every frame and writes each as "held(needed)", white when there is enough and red
 * when short. BuildHome spends all seven at once, then saves NextHome as this tier, HomeDay as the
 * current Day and Build as "isBuilding"; HomeCheck reads these on a later scene start to switch
 * the shown home. CheckTik swaps the build buttons for the tick once this tier is reached.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildHouse : MonoBehaviour
{
	private void Start()
	{
		this.CheckTik();
	}

	private void Update()
	{
		this.Lvl = PlayerPrefs.GetInt("level");
		// The axRo object is removed once the level is reached. Tiers below 3 need only the level;
		// tier 3 and up also need the tier before them. Example: HomeIndex 4 with NextHome 3 gives
		// 3 + 1 >= 4, so it opens.
		if (this.Lvl >= this.lvlNeed)
		{
			if (this.HomeIndex < 3)
			{
				Destroy(this.axRo.gameObject);
			}
			else if (this.HomeIndex >= 3 && PlayerPrefs.GetInt("NextHome") + 1 >= this.HomeIndex)
			{
				Destroy(this.axRo.gameObject);
			}
		}
		// BuildHome checks and spends these cached values, so they are only as fresh as the last
		// frame's Update.
		this.choob = PlayerPrefs.GetInt("choob");
		this.choobBox = PlayerPrefs.GetInt("boxchoob");
		this.sang = PlayerPrefs.GetInt("sang");
		this.sangBox = PlayerPrefs.GetInt("boxsang");
		this.post = PlayerPrefs.GetInt("post");
		this.pashm = PlayerPrefs.GetInt("pashm");
		this.barg = PlayerPrefs.GetInt("barg");
		this.roh = PlayerPrefs.GetInt("roh");
		this.coin = PlayerPrefs.GetInt("Coin");
		if (this.ChobTxt)
		{
			this.ChobTxt.text = this.choob + "(" + this.choobNeed + ")";
			if (this.choob >= this.choobNeed)
			{
				this.ChobTxt.color = Color.white;
			}
			else
			{
				this.ChobTxt.color = Color.red;
			}
		}
		if (this.SngTxt)
		{
			this.SngTxt.text = this.sang + "(" + this.sangNeed + ")";
			if (this.sang >= this.sangNeed)
			{
				this.SngTxt.color = Color.white;
			}
			else
			{
				this.SngTxt.color = Color.red;
			}
		}
		if (this.PostTxt)
		{
			this.PostTxt.text = this.post + "(" + this.postNeed + ")";
			if (this.post >= this.postNeed)
			{
				this.PostTxt.color = Color.white;
			}
			else
			{
				this.PostTxt.color = Color.red;
			}
		}
		if (this.PashmTxt)
		{
			this.PashmTxt.text = this.pashm + "(" + this.pashmNeed + ")";
			if (this.pashm >= this.pashmNeed)
			{
				this.PashmTxt.color = Color.white;
			}
			else
			{
				this.PashmTxt.color = Color.red;
			}
		}
		if (this.BargTxt)
		{
			this.BargTxt.text = this.barg + "(" + this.BargNeed + ")";
			if (this.barg >= this.BargNeed)
			{
				this.BargTxt.color = Color.white;
			}
			else
			{
				this.BargTxt.color = Color.red;
			}
		}
		if (this.rohTxt)
		{
			this.rohTxt.text = this.roh + "(" + this.rohNeed + ")";
			if (this.roh >= this.rohNeed)
			{
				this.rohTxt.color = Color.white;
			}
			else
			{
				this.rohTxt.color = Color.red;
			}
		}
		if (this.CoinTxt)
		{
			// The coin text shows only the amount needed, not the amount held; the early return
			// ends the frame, since coins are the last check.
			this.CoinTxt.text = "" + this.coinNeed;
			if (this.coin >= this.coinNeed)
			{
				this.CoinTxt.color = Color.white;
				return;
			}
			this.CoinTxt.color = Color.red;
		}
	}

	public void BuildHome()
	{
		// Every one of the seven needs must be met, so nothing is spent unless all are.
		if (this.choob >= this.choobNeed && this.sang >= this.sangNeed && this.post >= this.postNeed && this.pashm >= this.pashmNeed && this.barg >= this.BargNeed && this.roh >= this.rohNeed && this.coin >= this.coinNeed)
		{
			this.choob -= this.choobNeed;
			PlayerPrefs.SetInt("choob", this.choob);
			this.sang -= this.sangNeed;
			PlayerPrefs.SetInt("sang", this.sang);
			this.post -= this.postNeed;
			PlayerPrefs.SetInt("post", this.post);
			this.pashm -= this.pashmNeed;
			PlayerPrefs.SetInt("pashm", this.pashm);
			this.barg -= this.BargNeed;
			PlayerPrefs.SetInt("barg", this.barg);
			this.roh -= this.rohNeed;
			PlayerPrefs.SetInt("roh", this.roh);
			this.coin -= this.coinNeed;
			PlayerPrefs.SetInt("Coin", this.coin);
			// A later Start of this tier or a lower one sees NextHome >= its HomeIndex and hides
			// its buttons.
			PlayerPrefs.SetInt("NextHome", this.HomeIndex);
			PlayerPrefs.SetInt("HomeDay", PlayerPrefs.GetInt("Day"));
			PlayerPrefs.SetString("Build", "isBuilding");
			Destroy(this.Btns.gameObject);
			this.tik.SetActive(true);
			this.CheckTik();
			this.Seda.Play();
		}
	}

	private void CheckTik()
	{
		// A tier at or below the saved NextHome is built or being built. Example: NextHome 2 hides
		// the buttons of tiers 1 and 2 but not tier 3.
		if (PlayerPrefs.GetInt("NextHome") >= this.HomeIndex && this.Btns.gameObject != null)
		{
			Destroy(this.Btns.gameObject);
			this.tik.SetActive(true);
		}
	}

	private int choob;

	private int choobBox;

	private int sangBox;

	private int sang;

	private int post;

	private int pashm;

	private int barg;

	private int roh;

	private int coin;

	public int choobNeed;

	public int sangNeed;

	public int postNeed;

	public int pashmNeed;

	public int BargNeed;

	public int rohNeed;

	public int coinNeed;

	public UnityEngine.UI.Text ChobTxt;

	public UnityEngine.UI.Text SngTxt;

	public UnityEngine.UI.Text PostTxt;

	public UnityEngine.UI.Text PashmTxt;

	public UnityEngine.UI.Text BargTxt;

	public UnityEngine.UI.Text rohTxt;

	public UnityEngine.UI.Text CoinTxt;

	/// <summary>
	/// This tier's number, compared against the saved NextHome and used to gate tiers from 3 up.
	/// </summary>
	public int HomeIndex;

	public GameObject Btns;

	public GameObject tik;

	private int Lvl;

	public int lvlNeed;

	public GameObject axRo;

	public AudioSource Seda;
}
