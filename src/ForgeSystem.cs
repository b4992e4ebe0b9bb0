/*
 * Drives the forge panel. Every LateUpdate it reads the saved stocks and queue counts into the
 * texts and sets each progress bar from ForgeTime's saved elapsed seconds. The Make methods spend
 * inputs and add one item to a saved queue (tedad-*). They start ForgeTime's timer only when that
 * queue was empty, because a running timer keeps restarting itself while its queue holds one or
 * more.
 */
using UnityEngine;
using UnityEngine.UI;

public class ForgeSystem : MonoBehaviour
{
	private void Start()
	{
		this.forgeTimes = FindObjectOfType<ForgeTime>();
	}

	private void LateUpdate()
	{
		this.checkItems();
		// Each bar is elapsed over duration. Example: zoqal-time 3 with ZoqalForgeTime 10 fills
		// 0.3. This needs forgeTimes, which Start found.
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
		this.sngAhnTxt.text = "" + this.sangAhn;
		this.sngTalaTxt.text = "" + this.sangTala;
		this.choobTxt.text = "" + this.Choob;
		this.ShmshAhnTxt.text = "" + this.ShmshAhn;
		this.ShmshTalaTxt.text = "" + this.ShmshTala;
		this.zoqaltxt.text = "" + this.zoqal;
		this.zoqaltxt2.text = "" + this.zoqal;
		this.zoqaltxt3.text = "" + this.zoqal;
		// The queue count is shown as "x2" and left blank when nothing is queued.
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

	public void MakeZoqal()
	{
		// Choob and the other stocks were read by the last checkItems, so a press is judged on the
		// previous frame's counts.
		if (this.Choob >= 1)
		{
			// The first queued coal starts the timer. A second press only raises the count to 2,
			// which the running chain picks up when the first coal is done.
			if (PlayerPrefs.GetInt("tedad-zoqal") == 0)
			{
				this.forgeTimes.StartZoqalTime();
			}
			PlayerPrefs.SetInt("choob", this.Choob - 1);
			PlayerPrefs.SetInt("tedad-zoqal", PlayerPrefs.GetInt("tedad-zoqal") + 1);
		}
	}

	public void MakeAhn()
	{
		// Each iron costs 5 iron ore and 5 coal, taken when it is queued rather than when it is
		// done.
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
