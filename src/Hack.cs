/*
 * A number-guessing minigame paid for with coins. startBtn charges 250, refills the hearts, clears
 * the pot and picks a secret number from 1 to 98. Digits come in through EnterNum, two at most.
 * check compares them with the secret: a hit grows the pot, gives back a heart and picks a new
 * secret. A miss costs a heart and shows > or < as a hint, and losing every heart shows the lose
 * screen with the answer. Collect adds the pot to the saved coins.
 */
using UnityEngine;
using UnityEngine.UI;

public class Hack : MonoBehaviour
{
	private void Start()
	{
		this.life = this.hearts.Length;
		this.coin = PlayerPrefs.GetInt("Coin");
		this.renderMoney();
	}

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
			foreach (GameObject heart in this.hearts)
			{
				heart.SetActive(true);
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
		// The int Random.Range excludes its upper bound, so the secret is 1 to 98.
		this.pass = UnityEngine.Random.Range(1, 99);
		this.usedCode.text = "";
	}

	public void EnterNum(int digit)
	{
		// raqm counts the digits pressed since the last clear. The first digit replaces the "00",
		// and a third or later digit is ignored. Example: pressing 4 then 2 gives "42".
		if (this.raqm == 0)
		{
			this.strNum = "";
		}
		if (this.raqm < 2)
		{
			this.strNum += digit;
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
		// "00" parses as 0, so checking with no digits entered counts as a guess of 0.
		this.strNum = "00";
		this.mainTxt.text = this.strNum;
		this.raqm = 0;
		this.clickSound();
	}

	public void check()
	{
		this.usedCode.text += this.strNum + ",";
		this.clickSound();
		if (int.Parse(this.strNum) == this.pass)
		{
			this.result.text = "=";
			// A heart comes back only if one has been lost.
			if (this.life < this.hearts.Length)
			{
				this.life++;
				this.hearts[this.life - 1].SetActive(true);
			}
			// The pot goes 500, 1000, 2000 and on, doubling with each further hit.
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

	public void Collect()
	{
		// The pot is more than 1 only after a hit.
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

	private void TakeHeart(string symbol)
	{
		// life is lowered before it is used as an index, so the last shown heart goes. Example:
		// with 3 hearts, the first miss hides hearts[2].
		this.life--;
		this.hearts[this.life].SetActive(false);
		this.result.text = symbol;
		this.errorSFX.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
		this.errorSFX.Play();
		if (this.life < 1)
		{
			this.loseScreen.SetActive(true);
			this.answer.text = "" + this.pass;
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
