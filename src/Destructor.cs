/*
 * Destroys its object timeOut seconds after Awake, first detaching children if asked so they
 * survive, and clears Create_missile.justFired.
 */
using UnityEngine;

public class Destructor : MonoBehaviour {
	
	public float timeOut = 1.0f;
	public bool detachChildren = false;




	void Awake () {
		Invoke ("DestroyNow", timeOut);
		
	}
	
	
	void DestroyNow () {

		
		if (detachChildren) {
			transform.DetachChildren();
		}
			
		Create_missile.justFired = false;
		
		DestroyObject(gameObject);
	}	
	

}
