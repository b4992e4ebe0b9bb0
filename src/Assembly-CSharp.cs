using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BuildHouse : MonoBehaviour
{
	private void Start()
	{
		this.CheckTik();
	}

	/// <summary>
	/// Levels, materials and coins are reread from PlayerPrefs every frame, so changes made by
	/// other scripts show at once and the cached fields feed BuildHome.
	/// </summary>
	private void Update()
	{
		this.Lvl = PlayerPrefs.GetInt("level");
		// Houses below index 3 unlock by level alone; later houses also need the previous house
		// built, e.g. index 4 needs NextHome to be at least 3.
		if (this.Lvl >= this.lvlNeed)
		{
			if (this.HomeIndex < 3)
			{
				UnityEngine.Object.Destroy(this.axRo.gameObject);
			}
			else if (this.HomeIndex >= 3 && PlayerPrefs.GetInt("NextHome") + 1 >= this.HomeIndex)
			{
				UnityEngine.Object.Destroy(this.axRo.gameObject);
			}
		}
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
			this.ChobTxt.text = string.Concat(new object[]
			{
				this.choob,
				"(",
				this.choobNeed,
				")"
			});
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
			this.SngTxt.text = string.Concat(new object[]
			{
				this.sang,
				"(",
				this.sangNeed,
				")"
			});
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
			this.PostTxt.text = string.Concat(new object[]
			{
				this.post,
				"(",
				this.postNeed,
				")"
			});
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
			this.PashmTxt.text = string.Concat(new object[]
			{
				this.pashm,
				"(",
				this.pashmNeed,
				")"
			});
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
			this.BargTxt.text = string.Concat(new object[]
			{
				this.barg,
				"(",
				this.BargNeed,
				")"
			});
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
			this.rohTxt.text = string.Concat(new object[]
			{
				this.roh,
				"(",
				this.rohNeed,
				")"
			});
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
			// Coins show only the cost, unlike the other materials which show "have(need)".
			this.CoinTxt.text = string.Concat(this.coinNeed);
			if (this.coin >= this.coinNeed)
			{
				this.CoinTxt.color = Color.white;
				// This return ends Update, so anything added after the coin block runs only when
				// coins fall short.
				return;
			}
			this.CoinTxt.color = Color.red;
		}
	}

	/// <summary>
	/// All seven needs are checked before anything is spent, so a failed build changes nothing; a
	/// need of zero always passes.
	/// </summary>
	public void BuildHome()
	{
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
			// Recording the day lets HomeCheck finish the build once the saved Day reaches
			// HomeDay.
			PlayerPrefs.SetInt("NextHome", this.HomeIndex);
			PlayerPrefs.SetInt("HomeDay", PlayerPrefs.GetInt("Day"));
			PlayerPrefs.SetString("Build", "isBuilding");
			UnityEngine.Object.Destroy(this.Btns.gameObject);
			this.tik.SetActive(true);
			this.CheckTik();
			this.Seda.Play();
		}
	}

	/// <summary>
	/// Any house at or below the one already ordered has its buttons replaced by the tick, so a
	/// house cannot be paid for twice.
	/// </summary>
	private void CheckTik()
	{
		if (PlayerPrefs.GetInt("NextHome") >= this.HomeIndex && this.Btns.gameObject != null)
		{
			UnityEngine.Object.Destroy(this.Btns.gameObject);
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

	public int HomeIndex;

	public GameObject Btns;

	public GameObject tik;

	private int Lvl;

	public int lvlNeed;

	public GameObject axRo;

	public AudioSource Seda;
}

public class DecorCheck : MonoBehaviour
{
	private void Start()
	{
		this.Check();
	}

	/// <summary>
	/// decorsName and decors are matched by index; a decoration is switched on when its key holds 1
	/// and is never switched off here.
	/// </summary>
	public void Check()
	{
		for (int i = 0; i < this.decors.Length; i++)
		{
			if (PlayerPrefs.GetInt(this.decorsName[i]) == 1)
			{
				this.decors[i].SetActive(true);
			}
		}
		// When koore is set, the first decoration is hidden once "Koore Tech 2" is owned,
		// overriding the loop above.
		if (this.koore && PlayerPrefs.GetInt("Koore Tech 2") == 1)
		{
			this.decors[0].SetActive(false);
		}
	}

	public string[] decorsName;

	public GameObject[] decors;

	public bool koore;
}

public class DoorHome : MonoBehaviour
{
	private void Start()
	{
		if (this.Job)
		{
			this.Saat = UnityEngine.Object.FindObjectOfType<Clock>();
		}
	}

	/// <summary>
	/// Job doors open only when the clock hour lies in [MinH, MaxH), e.g. 8 to 17 allows 8:00
	/// through 16:59; otherwise the closed notice is shown.
	/// </summary>
	public void OpenDoor()
	{
		if (this.Job)
		{
			if (this.Saat.hours >= this.MinH && this.Saat.hours < this.MaxH)
			{
				if (this.Seda)
				{
					base.GetComponent<AudioSource>().Play();
				}
				base.StartCoroutine("LevelCo");
				return;
			}
			this.SaatKari.SetActive(true);
			return;
		}
		else
		{
			if (this.Seda)
			{
				base.GetComponent<AudioSource>().Play();
			}
			base.StartCoroutine("LevelCo");
			return;
		}
	}

	private IEnumerator LevelCo()
	{
		this.loadingscene.SetActive(true);
		AsyncOperation async = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(this.lvlName);
		yield return async;
		yield break;
	}

	public string lvlName;

	public GameObject loadingscene;

	public bool Seda;

	public bool Job;

	public GameObject SaatKari;

	private Clock Saat;

	public int MinH;

	public int MaxH;
}

public class ForgeSystem : MonoBehaviour
{
	private void Start()
	{
		this.forgeTimes = UnityEngine.Object.FindObjectOfType<ForgeTime>();
	}

	private void LateUpdate()
	{
		this.checkItems();
		// The fill is elapsed seconds over the forge time, e.g. 15 of 60 seconds gives 0.25; a
		// forge time of zero yields infinity or NaN.
		this.zoqalFill.fillAmount = PlayerPrefs.GetFloat("zoqal-time") / this.forgeTimes.ZoqalForgeTime;
		this.AhnFill.fillAmount = PlayerPrefs.GetFloat("ahn-time") / this.forgeTimes.AhnForgeTime;
		this.TalaFill.fillAmount = PlayerPrefs.GetFloat("tala-time") / this.forgeTimes.TalaForgetime;
	}

	public void checkItems()
	{
		this.sangAhn = PlayerPrefs.GetInt("sang-ahn");
		this.sangTala = PlayerPrefs.GetInt("sang-tala");
		this.Choob = PlayerPrefs.GetInt("choob");
		this.ShmshAhn = PlayerPrefs.GetInt("shmsh-ahn");
		this.ShmshTala = PlayerPrefs.GetInt("shmsh-tala");
		this.zoqal = PlayerPrefs.GetInt("zoqal");
		this.sngAhnTxt.text = string.Concat(this.sangAhn);
		this.sngTalaTxt.text = string.Concat(this.sangTala);
		this.choobTxt.text = string.Concat(this.Choob);
		this.ShmshAhnTxt.text = string.Concat(this.ShmshAhn);
		this.ShmshTalaTxt.text = string.Concat(this.ShmshTala);
		this.zoqaltxt.text = string.Concat(this.zoqal);
		this.zoqaltxt2.text = string.Concat(this.zoqal);
		this.zoqaltxt3.text = string.Concat(this.zoqal);
		if (PlayerPrefs.GetInt("tedad-zoqal") >= 1)
		{
			this.ZoqalSaz.text = "x" + PlayerPrefs.GetInt("tedad-zoqal");
		}
		else
		{
			this.ZoqalSaz.text = "";
		}
		if (PlayerPrefs.GetInt("tedad-ahn") >= 1)
		{
			this.AhnSaz.text = "x" + PlayerPrefs.GetInt("tedad-ahn");
		}
		else
		{
			this.AhnSaz.text = "";
		}
		if (PlayerPrefs.GetInt("tedad-tala") >= 1)
		{
			this.TalaSaz.text = "x" + PlayerPrefs.GetInt("tedad-tala");
			return;
		}
		this.TalaSaz.text = "";
	}

	/// <summary>
	/// Queues one charcoal for one wood; the timer is started only when the queue was empty, since
	/// a running chain picks up added items by itself.
	/// </summary>
	public void MakeZoqal()
	{
		if (this.Choob >= 1)
		{
			if (PlayerPrefs.GetInt("tedad-zoqal") == 0)
			{
				this.forgeTimes.StartZoqalTime();
			}
			PlayerPrefs.SetInt("choob", this.Choob - 1);
			PlayerPrefs.SetInt("tedad-zoqal", PlayerPrefs.GetInt("tedad-zoqal") + 1);
		}
	}

	/// <summary>
	/// Queues one iron for five iron ore and five charcoal; the counts come from the last
	/// checkItems call in LateUpdate, not from a fresh read.
	/// </summary>
	public void MakeAhn()
	{
		if (this.sangAhn >= 5 && this.zoqal >= 5)
		{
			if (PlayerPrefs.GetInt("tedad-ahn") == 0)
			{
				this.forgeTimes.StartAhnTime();
			}
			PlayerPrefs.SetInt("sang-ahn", this.sangAhn - 5);
			PlayerPrefs.SetInt("zoqal", this.zoqal - 5);
			PlayerPrefs.SetInt("tedad-ahn", PlayerPrefs.GetInt("tedad-ahn") + 1);
		}
	}

	public void MakeTala()
	{
		if (this.sangTala >= 5 && this.zoqal >= 5)
		{
			if (PlayerPrefs.GetInt("tedad-tala") == 0)
			{
				this.forgeTimes.StartTalaTime();
			}
			PlayerPrefs.SetInt("sang-tala", this.sangTala - 5);
			PlayerPrefs.SetInt("zoqal", this.zoqal - 5);
			PlayerPrefs.SetInt("tedad-tala", PlayerPrefs.GetInt("tedad-tala") + 1);
		}
	}

	private int sangAhn;

	private int sangTala;

	private int Choob;

	private int ShmshAhn;

	private int ShmshTala;

	private int zoqal;

	public Text sngAhnTxt;

	public Text sngTalaTxt;

	public Text choobTxt;

	public Text ShmshAhnTxt;

	public Text ShmshTalaTxt;

	public Text zoqaltxt;

	public Text zoqaltxt2;

	public Text zoqaltxt3;

	private float CurZoqalSec;

	private float CurTalaSec;

	private float CurAhnSec;

	private int TedadZoqal;

	private int TedadShmshAhn;

	private int TedadShmshTala;

	public Image zoqalFill;

	public Image AhnFill;

	public Image TalaFill;

	private ForgeTime forgeTimes;

	public Text ZoqalSaz;

	public Text AhnSaz;

	public Text TalaSaz;
}

public class ForgeTime : MonoBehaviour
{
	private void Start()
	{
		if (PlayerPrefs.GetInt("tedad-zoqal") >= 1)
		{
			base.StartCoroutine("ZoqalTime");
		}
		if (PlayerPrefs.GetInt("tedad-ahn") >= 1)
		{
			base.StartCoroutine("AhanTime");
		}
		if (PlayerPrefs.GetInt("tedad-tala") >= 1)
		{
			base.StartCoroutine("TalaTime");
		}
	}

	/// <summary>
	/// Each tick starts a fresh coroutine instead of looping, so one chain runs per material; Start
	/// and MakeZoqal begin a chain only when the queue count is above zero or exactly zero, which
	/// keeps a second chain from doubling the speed.
	/// </summary>
	private IEnumerator ZoqalTime()
	{
		yield return new WaitForSeconds(1f);
		PlayerPrefs.SetFloat("zoqal-time", PlayerPrefs.GetFloat("zoqal-time") + 1f);
		if (PlayerPrefs.GetFloat("zoqal-time") >= this.ZoqalForgeTime)
		{
			PlayerPrefs.SetInt("tedad-zoqal", PlayerPrefs.GetInt("tedad-zoqal") - 1);
			int value = PlayerPrefs.GetInt("zoqal") + 1;
			PlayerPrefs.SetInt("zoqal", value);
			// The timer is stored as a float but reset with SetInt under the same key, so the next
			// GetFloat reads the int slot; the reset relies on how PlayerPrefs treats a key
			// written with a different type.
			PlayerPrefs.SetInt("zoqal-time", 0);
			if (PlayerPrefs.GetInt("tedad-zoqal") >= 1)
			{
				base.StartCoroutine("ZoqalTime");
			}
		}
		else
		{
			base.StartCoroutine("ZoqalTime");
		}
		yield break;
	}

	public void StartZoqalTime()
	{
		base.StartCoroutine("ZoqalTime");
	}

	private IEnumerator AhanTime()
	{
		yield return new WaitForSeconds(1f);
		PlayerPrefs.SetFloat("ahn-time", PlayerPrefs.GetFloat("ahn-time") + 1f);
		if (PlayerPrefs.GetFloat("ahn-time") >= this.AhnForgeTime)
		{
			PlayerPrefs.SetInt("tedad-ahn", PlayerPrefs.GetInt("tedad-ahn") - 1);
			int value = PlayerPrefs.GetInt("shmsh-ahn") + 1;
			PlayerPrefs.SetInt("shmsh-ahn", value);
			PlayerPrefs.SetInt("iron achiv", PlayerPrefs.GetInt("iron achiv") + 1);
			PlayerPrefs.SetInt("ahn-time", 0);
			if (PlayerPrefs.GetInt("tedad-ahn") >= 1)
			{
				base.StartCoroutine("AhanTime");
			}
		}
		else
		{
			base.StartCoroutine("AhanTime");
		}
		yield break;
	}

	public void StartAhnTime()
	{
		base.StartCoroutine("AhanTime");
	}

	private IEnumerator TalaTime()
	{
		yield return new WaitForSeconds(1f);
		PlayerPrefs.SetFloat("tala-time", PlayerPrefs.GetFloat("tala-time") + 1f);
		if (PlayerPrefs.GetFloat("tala-time") >= this.TalaForgetime)
		{
			PlayerPrefs.SetInt("tedad-tala", PlayerPrefs.GetInt("tedad-tala") - 1);
			int value = PlayerPrefs.GetInt("shmsh-tala") + 1;
			PlayerPrefs.SetInt("shmsh-tala", value);
			PlayerPrefs.SetInt("gold achiv", PlayerPrefs.GetInt("gold achiv") + 1);
			PlayerPrefs.SetInt("tala-time", 0);
			if (PlayerPrefs.GetInt("tedad-tala") >= 1)
			{
				base.StartCoroutine("TalaTime");
			}
		}
		else
		{
			base.StartCoroutine("TalaTime");
		}
		yield break;
	}

	public void StartTalaTime()
	{
		base.StartCoroutine("TalaTime");
	}

	public float ZoqalForgeTime;

	public float AhnForgeTime;

	public float TalaForgetime;
}

public class goshtPazi : MonoBehaviour
{
	private void Start()
	{
		this.tedadGoosht = PlayerPrefs.GetInt("gosht");
	}

	/// <summary>
	/// One press either starts cooking, when nothing is cooked or cooking and meat is left, or
	/// releases the finished item so it can be moved.
	/// </summary>
	public void CookBtn()
	{
		if (!this.pokht && !this.cooking && this.tedadGoosht > 0)
		{
			base.StartCoroutine("Cooking");
			this.Btn.SetActive(false);
		}
		if (this.pokht)
		{
			this.cooking = false;
			this.pokht = false;
			this.pokhteItem.GetComponent<ItemMove>().enabled = true;
			this.pokhteItem.GetComponent<BoxCollider2D>().enabled = true;
		}
	}

	/// <summary>
	/// Meat is taken and saved before the wait, so leaving the scene during cooking loses that
	/// piece.
	/// </summary>
	private IEnumerator Cooking()
	{
		this.tedadGoosht--;
		this.cooking = true;
		this.kham.SetActive(true);
		PlayerPrefs.SetInt("gosht", this.tedadGoosht);
		yield return new WaitForSeconds((float)this.coocTime);
		this.kham.SetActive(false);
		this.Btn.SetActive(true);
		this.pokhteItem = UnityEngine.Object.Instantiate<GameObject>(this.GoshtPokhte, this.kham.transform.position, this.kham.transform.rotation);
		this.pokht = true;
		yield break;
	}

	private int tedadGoosht;

	public int coocTime;

	private bool pokht;

	public GameObject GoshtPokhte;

	public GameObject kham;

	private GameObject pokhteItem;

	public bool cooking;

	public GameObject Btn;
}

public class Hack : MonoBehaviour
{
	private void Start()
	{
		this.life = this.hearts.Length;
		this.coin = PlayerPrefs.GetInt("Coin");
		this.renderMoney();
	}

	/// <summary>
	/// Each round costs 250 coins and restores every heart.
	/// </summary>
	public void startBtn()
	{
		this.coin = PlayerPrefs.GetInt("Coin");
		this.renderMoney();
		if (this.coin >= 250)
		{
			this.coin -= 250;
			PlayerPrefs.SetInt("Coin", this.coin);
			this.startScreen.SetActive(false);
			this.loseScreen.SetActive(false);
			this.life = this.hearts.Length;
			foreach (GameObject gameObject in this.hearts)
			{
				gameObject.SetActive(true);
			}
			this.money = 0;
			this.moneyTxt.text = "+" + this.money;
			this.result.text = "";
			this.startHack();
			this.renderMoney();
			this.clickSound();
		}
	}

	public void startSpin()
	{
		this.spinScreen.SetActive(true);
		this.startScreen.SetActive(false);
		this.clickSound();
	}

	public void Home()
	{
		this.spinScreen.SetActive(false);
		this.startScreen.SetActive(true);
		this.loseScreen.SetActive(false);
		this.clickSound();
	}

	public void startHack()
	{
		// The secret number is 1 to 98, since the upper bound of the int Range is excluded.
		this.pass = UnityEngine.Random.Range(1, 99);
		this.usedCode.text = "";
	}

	/// <summary>
	/// Only the first two digits are kept; further presses are counted but ignored until clear
	/// resets the count.
	/// </summary>
	public void EnterNum(int num)
	{
		if (this.raqm == 0)
		{
			this.strNum = "";
		}
		if (this.raqm < 2)
		{
			this.strNum += num;
			this.mainTxt.text = this.strNum;
		}
		this.raqm++;
		this.clickSound();
	}

	private void clickSound()
	{
		this.clickSFX.pitch = UnityEngine.Random.Range(0.8f, 1.1f);
		this.clickSFX.Play();
	}

	public void clear()
	{
		this.strNum = "00";
		this.mainTxt.text = this.strNum;
		this.raqm = 0;
		this.clickSound();
	}

	/// <summary>
	/// A right guess gives back one lost heart and doubles the winnings, 500, 1000, 2000 and so on;
	/// a wrong guess costs a heart and shows whether the guess was too high or too low.
	/// </summary>
	public void check()
	{
		Text text = this.usedCode;
		text.text = text.text + this.strNum + ",";
		this.clickSound();
		if (int.Parse(this.strNum) == this.pass)
		{
			this.result.text = "=";
			if (this.life < this.hearts.Length)
			{
				this.life++;
				this.hearts[this.life - 1].SetActive(true);
			}
			if (this.money == 0)
			{
				this.money = 500;
			}
			else
			{
				this.money *= 2;
			}
			this.moneyTxt.text = "+" + this.money;
			this.startHack();
		}
		else if (int.Parse(this.strNum) > this.pass)
		{
			this.TakeHeart(">");
		}
		else if (int.Parse(this.strNum) < this.pass)
		{
			this.TakeHeart("<");
		}
		this.clear();
	}

	/// <summary>
	/// Winnings are added only after at least one right guess.
	/// </summary>
	public void Collect()
	{
		if (this.money > 1)
		{
			this.coin = PlayerPrefs.GetInt("Coin");
			this.coin += this.money;
			PlayerPrefs.SetInt("Coin", this.coin);
			this.renderMoney();
			this.MoneySFX.Play();
			this.startScreen.SetActive(true);
		}
	}

	private void renderMoney()
	{
		this.coin1.text = "Coin: " + this.coin;
		this.coin2.text = "Coin: " + this.coin;
	}

	/// <summary>
	/// The last active heart is switched off; at zero lives the answer is shown.
	/// </summary>
	private void TakeHeart(string symbol)
	{
		this.life--;
		this.hearts[this.life].SetActive(false);
		this.result.text = symbol;
		this.errorSFX.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
		this.errorSFX.Play();
		if (this.life < 1)
		{
			this.loseScreen.SetActive(true);
			this.answer.text = string.Concat(this.pass);
		}
	}

	public Text mainTxt;

	public Text moneyTxt;

	public Text result;

	public Text usedCode;

	public Text coin1;

	public Text coin2;

	public Text answer;

	public GameObject startScreen;

	public GameObject loseScreen;

	public GameObject spinScreen;

	public GameObject[] hearts;

	private string strNum = "00";

	private int pass;

	private int life;

	private int raqm;

	private int money;

	private int coin;

	public AudioSource MoneySFX;

	public AudioSource clickSFX;

	public AudioSource errorSFX;
}

/// <summary>
/// Completes a pending build as soon as the saved Day is on or after the day it was ordered, then
/// shows the house whose index is stored in "Home"; that index must lie inside Homes.
/// </summary>
public class HomeCheck : MonoBehaviour
{
	private void Start()
	{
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

public class LuckySpin : MonoBehaviour
{
	private void Start()
	{
		this.stopBtn.interactable = false;
		this.coin = PlayerPrefs.GetInt("Coin");
		this.money.text = "Coin: " + this.coin;
		this.prize = PlayerPrefs.GetInt("SpinPrize");
		if (this.prize == 0)
		{
			this.prize = 1000;
		}
		this.prizeTxt.text = "Prize: " + this.prize;
	}

	private void Update()
	{
		if (this.avl)
		{
			this.changeNumbs(this.num1);
		}
		if (this.dvom)
		{
			this.changeNumbs(this.num2);
		}
		if (this.svom)
		{
			this.changeNumbs(this.num3);
		}
	}

	private void changeNumbs(Text txt)
	{
		int num = UnityEngine.Random.Range(0, 10);
		txt.text = "" + num;
	}

	/// <summary>
	/// Each spin costs 100 coins and adds 50 to the saved jackpot, which starts at 1000 when none
	/// is stored.
	/// </summary>
	public void startSpin()
	{
		this.coin = PlayerPrefs.GetInt("Coin");
		this.money.text = "Coin: " + this.coin;
		if (this.coin >= 100)
		{
			base.StartCoroutine("spinTime");
			this.startBtn.interactable = false;
			this.Click.pitch = UnityEngine.Random.Range(0.8f, 1.1f);
			this.Click.Play();
			this.coin -= 100;
			PlayerPrefs.SetInt("Coin", this.coin);
			this.money.text = "Coin: " + this.coin;
			this.prize += 50;
			PlayerPrefs.SetInt("SpinPrize", this.prize);
			this.prizeTxt.text = "Prize: " + this.prize;
		}
	}

	public void stopSpin()
	{
		this.Click.pitch = UnityEngine.Random.Range(0.8f, 1.1f);
		this.Click.Play();
		base.StartCoroutine("stopTime");
	}

	private IEnumerator spinTime()
	{
		this.avl = true;
		this.slot1.Play();
		yield return new WaitForSeconds(0.2f);
		this.slot2.Play();
		this.dvom = true;
		yield return new WaitForSeconds(0.2f);
		this.slot3.Play();
		this.svom = true;
		yield return new WaitForSeconds(0.2f);
		this.stopBtn.interactable = true;
		yield break;
	}

	/// <summary>
	/// Reels stop half a second apart; the digits shown when they stop are the result.
	/// </summary>
	private IEnumerator stopTime()
	{
		this.stopBtn.interactable = false;
		this.avl = false;
		this.slot1.Stop();
		yield return new WaitForSeconds(0.5f);
		this.dvom = false;
		this.slot2.Stop();
		yield return new WaitForSeconds(0.5f);
		this.svom = false;
		this.slot3.Stop();
		this.random1 = int.Parse(this.num1.text);
		this.random2 = int.Parse(this.num2.text);
		this.random3 = int.Parse(this.num3.text);
		this.coin = PlayerPrefs.GetInt("Coin");
		// Any pair pays 300; three of a kind pays that as well and then the jackpot, which resets
		// to 1000.
		if (this.random1 == this.random2 || this.random1 == this.random3 || this.random2 == this.random3)
		{
			this.coin += 300;
			PlayerPrefs.SetInt("Coin", this.coin);
			this.money.text = "Coin: " + this.coin;
			this.win.Play();
		}
		if (this.random1 == this.random2 && this.random1 == this.random3)
		{
			this.win.Play();
			this.coin += this.prize;
			PlayerPrefs.SetInt("Coin", this.coin);
			this.money.text = "Coin: " + this.coin;
			this.prize = 1000;
			PlayerPrefs.SetInt("SpinPrize", this.prize);
			this.prizeTxt.text = "Prize: " + this.prize;
		}
		yield return new WaitForSeconds(0.2f);
		this.startBtn.interactable = true;
		yield break;
	}

	public Text num1;

	public Text num2;

	public Text num3;

	public Text money;

	public Text prizeTxt;

	private bool avl;

	private bool dvom;

	private bool svom;

	private int random1;

	private int random2;

	private int random3;

	private int prize;

	private int coin;

	public Button startBtn;

	public Button stopBtn;

	public AudioSource Click;

	public AudioSource slot1;

	public AudioSource slot2;

	public AudioSource slot3;

	public AudioSource win;
}

public class MakeBullet : MonoBehaviour
{
	private void Start()
	{
		if (PlayerPrefs.GetInt(this.esmkhone) >= this.Addkhone && PlayerPrefs.GetInt("level") >= this.lvlNeed)
		{
			this.Axkhone.SetActive(false);
		}
		for (int i = 0; i < this.txtAdad.Length; i++)
		{
			this.txtAdad[i].text = string.Concat(this.tedadNiaz[i]);
		}
		// TirSkill indexes MaxTir, so it must stay within that array.
		this.AddMax = PlayerPrefs.GetInt("TirSkill");
		this.TedadTir = PlayerPrefs.GetInt("Bullet");
		this.TedadTxt.text = string.Concat(new object[]
		{
			this.TedadTir,
			"/",
			this.MaxTir[this.AddMax]
		});
	}

	/// <summary>
	/// A missing label is still indexed in the else branch, so every txtAdad entry must be set.
	/// </summary>
	private void LateUpdate()
	{
		for (int i = 0; i < this.txtAdad.Length; i++)
		{
			if (this.txtAdad[i] && PlayerPrefs.GetInt(this.material[i]) >= this.tedadNiaz[i])
			{
				this.txtAdad[i].color = Color.white;
			}
			else
			{
				this.txtAdad[i].color = Color.red;
			}
		}
		this.AddMax = PlayerPrefs.GetInt("TirSkill");
		this.TedadTir = PlayerPrefs.GetInt("Bullet");
	}

	/// <summary>
	/// All materials are checked before any is spent; a purchase adds 5 bullets, capped at the
	/// maximum for the current skill, e.g. 18 of 20 becomes 20.
	/// </summary>
	public void Kharid()
	{
		this.Nakhar = false;
		for (int i = 0; i < this.material.Length; i++)
		{
			if (PlayerPrefs.GetInt(this.material[i]) < this.tedadNiaz[i])
			{
				this.Nakhar = true;
				break;
			}
		}
		if (!this.Nakhar && this.TedadTir < this.MaxTir[this.AddMax])
		{
			for (int j = 0; j < this.material.Length; j++)
			{
				PlayerPrefs.SetInt(this.material[j], PlayerPrefs.GetInt(this.material[j]) - this.tedadNiaz[j]);
				if (j == this.material.Length - 1)
				{
					this.TedadTir += 5;
					if (this.TedadTir > this.MaxTir[this.AddMax])
					{
						this.TedadTir = this.MaxTir[this.AddMax];
					}
					PlayerPrefs.SetInt(this.EsmDasga, this.TedadTir);
					this.TedadTxt.text = string.Concat(new object[]
					{
						this.TedadTir,
						"/",
						this.MaxTir[this.AddMax]
					});
					this.Seda.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
					this.Seda.Play();
				}
			}
		}
	}

	public string EsmDasga;

	public int[] tedadNiaz;

	public string[] material;

	private bool Nakhar;

	public Text[] txtAdad;

	public AudioSource Seda;

	public string esmkhone;

	public int Addkhone;

	public GameObject Axkhone;

	public int lvlNeed;

	public Text TedadTxt;

	public int[] MaxTir;

	private int AddMax;

	private int TedadTir;
}
