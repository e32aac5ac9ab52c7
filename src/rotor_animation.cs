using UnityEngine;

public class rotor_animation : MonoBehaviour {

	void Awake(){
		//play the upper rotor normal
		animation ["rotorUp_start"].layer = 0;
		// The off clip sits on the higher layer, so when it plays it overrides the start clip.
		animation ["rotorUp_off"].layer = 1;
	}
	
	void Update(){
	}
}
