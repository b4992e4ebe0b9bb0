/*
 * Each frame, shows the saved "point" value in this object's Text; Q adds one, shown next frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class AblitPoint : MonoBehaviour
{
	private int AP;
   void Update()
   {
     AP=PlayerPrefs.GetInt("point");
    gameObject.GetComponent<Text>().text=AP+"";
	if(Input.GetKeyDown(KeyCode.Q))
	{
	 AP++;
	 PlayerPrefs.SetInt("point",AP);
	}
	
   }
}
