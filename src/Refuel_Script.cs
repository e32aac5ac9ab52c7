/*
 * Keeps inRefuelCollider true while an object named "Collider" is inside this trigger;
 * Refuel_button_script reads it. This class only ever resets refuelReady.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Refuel_Script : MonoBehaviour {

	[NonSerialized]
	static public bool inRefuelCollider = false;
	[NonSerialized]
	static public bool refuelReady = false;

	public void  Awake (){
		inRefuelCollider = false;
		refuelReady = false;
	}

	public void  OnTriggerEnter ( Collider other ){
		if (other.gameObject.name == "Collider")
			inRefuelCollider = true;
	}

	/// <summary>
	/// Stay sets the flag again on every physics step while such an object remains inside.
	/// </summary>
	public void  OnTriggerStay ( Collider other ){
		if (other.gameObject.name == "Collider")
			inRefuelCollider = true;
	}

	public void  OnTriggerExit ( Collider other ){
		if (other.gameObject.name == "Collider")
			inRefuelCollider = false;
	}
}
