/*
 * Turns on each decor whose PlayerPrefs flag, under the name at the same index in decorsName, is
 * 1, so decorsName needs an entry for each decor.
 */
using UnityEngine;

public class DecorCheck : MonoBehaviour
{
	private void Start()
	{
		this.Check();
	}

	public void Check()
	{
		for (int i = 0; i < this.decors.Length; i++)
		{
			if (PlayerPrefs.GetInt(this.decorsName[i]) == 1)
			{
				this.decors[i].SetActive(true);
			}
		}
		// With koore set, a saved "Koore Tech 2" of 1 turns the first decor off again, even when
		// its own flag is on.
		if (this.koore && PlayerPrefs.GetInt("Koore Tech 2") == 1)
		{
			this.decors[0].SetActive(false);
		}
	}

	public string[] decorsName;

	public GameObject[] decors;

	public bool koore;
}
