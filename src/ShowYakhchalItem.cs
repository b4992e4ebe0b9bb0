/*
 * Shows the count saved under esmesh on this Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;


public class ShowYakhchalItem : MonoBehaviour {
	Text txt ;
	public string esmesh ;

	void Start ()
	{
		txt = GetComponent<Text>();
	}

	void LateUpdate ()
	{
		txt.text = ""+PlayerPrefs.GetInt (esmesh);
	}
}
