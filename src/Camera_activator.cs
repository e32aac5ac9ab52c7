/*
 * Switches the sky camera objects on and off each frame from the Flir_script view flags.
 */
using UnityEngine;
using System;

[Serializable]
public class Camera_activator : MonoBehaviour {

	public GameObject mainCamera_sky;
	public GameObject cockpitCamera_sky;
	public GameObject cockpitCamera_sky_GUI;


	
	public void  Update (){
		if (Flir_script.inThird){
			mainCamera_sky.active = true;
			cockpitCamera_sky.active = false;
			cockpitCamera_sky_GUI.active = false;	
		}

			if (Flir_script.inCockpit){
			cockpitCamera_sky.active = true;
			cockpitCamera_sky_GUI.active = true;
			mainCamera_sky.active = false;
		}
			// Checked last, so if several flags are set, FLIR view wins and all three cameras end
			// up off.
			if (Flir_script.inFlir){
			cockpitCamera_sky.active = false;
			mainCamera_sky.active = false;
			cockpitCamera_sky_GUI.active = false;
		}


		
	}
}
