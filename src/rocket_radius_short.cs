/*
 * Same trigger check as rocket_radius, but on its own static flag, which gates
 * raketomet_rotation_short.
 */
using UnityEngine;

public class rocket_radius_short : MonoBehaviour {
	
	public GameObject player;
	public GameObject wingman;
	public static bool inRadius;
	void Awake(){
		inRadius = false;
	}
	//check if player is in range
	void OnTriggerEnter(Collider other) {
		if (other.gameObject == player) {
				inRadius = true;
		} 
	}
	
	/// <summary>
	/// Because the flag is static, this exit clears it for every reader.
	/// </summary>
	void OnTriggerExit(Collider other) {
		if (other.gameObject == player) {
			inRadius = false;
		}
	}
}
