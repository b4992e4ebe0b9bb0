/*
 * Crafts bullets. Each purchase spends tedadNiaz[i] of material[i] and adds 5 bullets, up to the
 * cap MaxTir picked by the saved TirSkill. Start hides the Axkhone lock once the house and the
 * level are reached. LateUpdate colours each need white or red by what is held.
 */
using UnityEngine;
using UnityEngine.UI;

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
			this.txtAdad[i].text = "" + this.tedadNiaz[i];
		}
		this.AddMax = PlayerPrefs.GetInt("TirSkill");
		this.TedadTir = PlayerPrefs.GetInt("Bullet");
		// MaxTir is indexed by TirSkill, so it needs an entry for each skill value.
		this.TedadTxt.text = this.TedadTir + "/" + this.MaxTir[this.AddMax];
	}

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
		// A purchase needs every material and room under the cap. Example: cap 20 with 18 held
		// gives 23, which is cut to 20.
		if (!this.Nakhar && this.TedadTir < this.MaxTir[this.AddMax])
		{
			for (int j = 0; j < this.material.Length; j++)
			{
				PlayerPrefs.SetInt(this.material[j], PlayerPrefs.GetInt(this.material[j]) - this.tedadNiaz[j]);
				// The bullets are added once, after the last material has been spent.
				if (j == this.material.Length - 1)
				{
					this.TedadTir += 5;
					if (this.TedadTir > this.MaxTir[this.AddMax])
					{
						this.TedadTir = this.MaxTir[this.AddMax];
					}
					PlayerPrefs.SetInt(this.EsmDasga, this.TedadTir);
					this.TedadTxt.text = this.TedadTir + "/" + this.MaxTir[this.AddMax];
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
