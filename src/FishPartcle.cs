/*
 * Spawns the particle prefab at pos with no rotation.
 */
using UnityEngine;

public class FishPartcle : MonoBehaviour {
	public GameObject Partcl;
	public Transform pos;
	
	public void ShowFishPArt () {
		Instantiate (Partcl, pos.position, Quaternion.identity);
	}
}
