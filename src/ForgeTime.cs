/*
 * Runs three separate forge timers for coal, iron and gold. Each one waits a second, adds 1 to its
 * saved elapsed time, and when that reaches its forge time it finishes one item: it lowers the
 * queue, adds the product, resets the elapsed time, and starts again if more are queued. Elapsed
 * times and queues live in PlayerPrefs, so Start can resume any queue that is not empty.
 */
using System.Collections;
using UnityEngine;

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

	private IEnumerator ZoqalTime()
	{
		yield return new WaitForSeconds(1f);
		PlayerPrefs.SetFloat("zoqal-time", PlayerPrefs.GetFloat("zoqal-time") + 1f);
		// Example: with ZoqalForgeTime 3, the third tick reaches 3, so one coal is produced 3
		// seconds after the start.
		if (PlayerPrefs.GetFloat("zoqal-time") >= this.ZoqalForgeTime)
		{
			PlayerPrefs.SetInt("tedad-zoqal", PlayerPrefs.GetInt("tedad-zoqal") - 1);
			PlayerPrefs.SetInt("zoqal", PlayerPrefs.GetInt("zoqal") + 1);
			PlayerPrefs.SetInt("zoqal-time", 0);
			if (PlayerPrefs.GetInt("tedad-zoqal") >= 1)
			{
				base.StartCoroutine("ZoqalTime");
			}
		}
		else
		{
			// Not done yet, so the next one-second tick runs as a new coroutine.
			base.StartCoroutine("ZoqalTime");
		}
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
			PlayerPrefs.SetInt("shmsh-ahn", PlayerPrefs.GetInt("shmsh-ahn") + 1);
			// Each finished iron also counts toward the saved "iron achiv" total.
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
			PlayerPrefs.SetInt("shmsh-tala", PlayerPrefs.GetInt("shmsh-tala") + 1);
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
	}

	public void StartTalaTime()
	{
		base.StartCoroutine("TalaTime");
	}

	/// <summary>
	/// These are seconds, since each tick adds 1 after a one-second wait.
	/// </summary>
	public float ZoqalForgeTime;

	public float AhnForgeTime;

	public float TalaForgetime;
}
