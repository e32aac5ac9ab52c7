/*
 * Reports the player in range through a static flag that rpg_rotation reads.
 */
using UnityEngine;

public class rpg_radius : MonoBehaviour {
	
	public GameObject player;
	public static bool inRadius;

	void Awake(){
		inRadius = false;
	}
	//check if player is in range
	void OnTriggerStay(Collider other) {
		if (other.gameObject == player) {
			inRadius = true;
		} 
	}

	void OnTriggerExit(Collider other) {
		if (other.gameObject == player) {
			inRadius = false;
		} 
	}
}
