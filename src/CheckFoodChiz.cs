using UnityEngine;

/// <summary>
/// Mirrors the food slot's visibility onto FoodChiz; call CheckFood again whenever FoodSlot is
/// shown or hidden.
/// </summary>
public class CheckFoodChiz : MonoBehaviour
{ public GameObject FoodChiz;
	public GameObject FoodSlot;
    // Start is called before the first frame update
    void Start()
    {
		CheckFood();
    }

    public void CheckFood()
	{
		if(FoodSlot.activeSelf)
		{
			FoodChiz.SetActive(true);
		}
		else{
			FoodChiz.SetActive(false);
		}
	}
}
