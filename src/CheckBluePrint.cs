/*
 * Each late frame, for each index, Items[a] is shown and BpItms[a] hidden when the saved count
 * under key Esms[a] is at least one, otherwise the reverse.
 */
using UnityEngine;

public class CheckBluePrint : MonoBehaviour
{
	public string[] Esms;
	public GameObject[] Items;
	public GameObject[] BpItms;
void LateUpdate()
{
	for(int a=0;a<Esms.Length;a++)
	{
		if(PlayerPrefs.GetInt(Esms[a])>=1)
		{
			Items[a].SetActive(true);
			BpItms[a].SetActive(false);
		}
		else
		{
			Items[a].SetActive(false);
			BpItms[a].SetActive(true);
		}
	}
}

}
