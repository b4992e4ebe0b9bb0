/*
 * Loads scene lvlName behind a loading screen when the door is opened. A Job door opens only in
 * the Clock's hour range and otherwise shows SaatKari.
 */
using System.Collections;
using UnityEngine;

public class DoorHome : MonoBehaviour
{
	private void Start()
	{
		if (this.Job)
		{
			// Saat is looked up only for Job doors, the only ones that read it.
			this.Saat = FindObjectOfType<Clock>();
		}
	}

	public void OpenDoor()
	{
		if (this.Job)
		{
			// MinH is inclusive and MaxH exclusive. Example: with 8 and 17, hours 8 to 16 open the
			// door, and at 17 SaatKari is shown.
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
