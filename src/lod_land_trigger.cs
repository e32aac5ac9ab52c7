/*
 * Trigger zone for the player. Entering after lod_vip.splneno is set marks landed; entering before
 * then plays this object's audio and sets the shared mission-failed and crashed flags. Leaving
 * clears landed, and entries after a crash are ignored.
 */
using UnityEngine;

using U3DXT.iOS.GameKit;

[System.Serializable]
public class lod_land_trigger : MonoBehaviour {
	
	public GameObject player;
	public GameKitXT csScript;
	public static bool boat_landing = false;
	
	public GameObject achievement_audio;
	
	public static bool landed;
	
	void  Awake (){
		landed = false;
	}
	
	void OnTriggerExit (Collider other){
		if(other.gameObject == player){
			landed = false;
		}
	}
	
	
	void OnTriggerEnter (Collider other){
		if(other.gameObject == player && !helicopter_script.crashedHelicopter){
			if(lod_vip.splneno){
				landed = true;
				
			}else{
				audio.Play();
				Mission_failed.missionFailed = true;
				helicopter_script.crashedHelicopter = true;
				}
			}
		}
	
	

}
