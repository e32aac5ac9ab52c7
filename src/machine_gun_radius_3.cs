/*
 * Trigger zone for machine_gun_3: the static inRadius is true after the player or wingman enters
 * and false after either exits, even if the other is still inside.
 */
using UnityEngine;

[System.Serializable]
public class machine_gun_radius_3 : MonoBehaviour {
	
	public GameObject player;
	public GameObject wingman;

	public static bool inRadius;
	
	
	
	// Use this for initialization
	void  Awake (){
		inRadius = false;
	}
	
	
	void OnTriggerEnter (Collider other){
		
		if(other.gameObject == player || other.gameObject == wingman){
			inRadius = true;
		}
	
	}
	
	
	void OnTriggerExit (Collider other){
	
		
		if(other.gameObject == player || other.gameObject == wingman){
			inRadius = false;
		}
	
	}
	
}
