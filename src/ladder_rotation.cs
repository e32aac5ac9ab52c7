/*
 * In cockpit view, each frame sets this object's z Euler angle to the negative of the player's,
 * leaving x and y unchanged.
 */
using UnityEngine;

[System.Serializable]
public class ladder_rotation : MonoBehaviour {

	public GameObject player;
	public bool night;
	
	
	
	
	
	void  Awake (){
		helicopter_script.crashedHelicopter = false;
	    this.renderer.enabled = true;
	}
	
	void  Update (){
		if(Flir_script.inCockpit){
			var z = ( -player.transform.eulerAngles.z  );
	
			var rotace = transform.eulerAngles;
			rotace.z = z;
			
			
			transform.eulerAngles = rotace;

		}
	}
	
	
	
}
