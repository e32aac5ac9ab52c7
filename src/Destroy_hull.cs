/*
 * Destroys its object once the shared helicopter crash flag is set.
 */
using UnityEngine;

public class Destroy_hull : MonoBehaviour {

	

	
	void Start () {
	
		
		
	}
	
	
	
	
	void Update () {
		
		if(helicopter_script.crashedHelicopter == true)
			Destroy(this.gameObject);
		
	}
}
