/*
 * Watches a trigger area for an object named Collider: leaving it sounds the alarm and sets
 * GUI_return.wrongPosition, and staying inside clears that flag on each physics step.
 */
using UnityEngine;
using System;

[Serializable]
public class Collision_Area : MonoBehaviour {

	public AudioSource alarmSound;

	
	public void  Awake (){
		GUI_GameOver.gameOver = false;
	}
	
	public void  Update (){
	}
	
	public void  OnTriggerExit ( Collider other  ){
	    if(other.gameObject.name == "Collider"){
	    	alarmSound.Play();
        	GUI_return.wrongPosition = true;	
	    }
	}
	
	public void  OnTriggerStay ( Collider other  ){
		if(other.gameObject.name == "Collider")
			GUI_return.wrongPosition = false;
	}
}
