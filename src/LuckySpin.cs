/*
 * A slot game costing 100 coins a spin. startSpin charges, raises the saved jackpot by 50 and
 * starts the three reels 0.2 s apart. While a reel's flag is on, Update shows a new random digit
 * from 0 to 9 on it every frame. stopSpin stops the reels 0.5 s apart and reads the digits they
 * stop on: any pair pays 300, and three of a kind also pays the jackpot and resets it to 1000.
 * Enabling and disabling the buttons keeps start, stop and the next start in order.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class LuckySpin : MonoBehaviour
{
	private void Start()
	{
		this.stopBtn.interactable = false;
		this.coin = PlayerPrefs.GetInt("Coin");
		this.money.text = "Coin: " + this.coin;
		this.prize = PlayerPrefs.GetInt("SpinPrize");
		// A saved 0 means there is no jackpot yet, so it starts at 1000.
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
		txt.text = "" + UnityEngine.Random.Range(0, 10);
	}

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
		// Stop opens only once all three reels are spinning.
		this.stopBtn.interactable = true;
	}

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
		// Three of a kind also meets this pair test, so it gets 300 plus the jackpot. Example: 7,
		// 7, 7 with a jackpot of 1150 pays 1450.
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
		// Start opens again only after the result is paid.
		this.startBtn.interactable = true;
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
