/*
 * Changes moves OpenChz and CloseChz onto the positions of vast and baql. When invetory is set, it
 * also refreshes the food display and resets sel.
 */
using UnityEngine;
using UnityEngine.UI;
public class changeInInvent : MonoBehaviour
{
  public GameObject OpenChz;
  public GameObject CloseChz;
  public GameObject vast;
  public GameObject baql;
  public selectItems sel;
  private CheckFoodChiz foodChz;
  public bool invetory;
  
    // Start is called before the first frame update
    void Start()
    {
		// Uses the first CheckFoodChiz found in the scene; Changes relies on this reference being
		// set here.
		foodChz=FindObjectOfType<CheckFoodChiz>();
		foodChz.CheckFood();
    }

	public void Changes()
	{
		OpenChz.transform.position=vast.transform.position;
		CloseChz.transform.position=baql.transform.position;
		if(invetory)
		{
			foodChz.CheckFood();
			sel.Reset();
		}
	}
}
