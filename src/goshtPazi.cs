/*
 * Cooks the saved meat one piece per cycle: a press while idle with stock left spends one from the
 * "gosht" count, shows kham for coocTime seconds, then spawns GoshtPokhte there and shows the
 * button again; the next press clears the cooking and pokht flags and lets that item move and
 * collide.
 */
using System.Collections;
using UnityEngine;

public class goshtPazi : MonoBehaviour
{
	private void Start()
	{
		this.tedadGoosht = PlayerPrefs.GetInt("gosht");
	}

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

	private IEnumerator Cooking()
	{
		this.tedadGoosht--;
		this.cooking = true;
		this.kham.SetActive(true);
		PlayerPrefs.SetInt("gosht", this.tedadGoosht);
		yield return new WaitForSeconds(this.coocTime);
		this.kham.SetActive(false);
		this.Btn.SetActive(true);
		this.pokhteItem = Instantiate(this.GoshtPokhte, this.kham.transform.position, this.kham.transform.rotation);
		this.pokht = true;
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
