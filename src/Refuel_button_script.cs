/*
 * Shows this button only while Refuel_Script reports a collider inside the pad. A press there sets
 * refuelBtnPressed and Fuel.refuel; leaving the pad clears both.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Refuel_button_script : MonoBehaviour {

	[NonSerialized]
	static public bool refuelBtnPressed = false;

	public void  Awake (){
		guiTexture.enabled = false;
		refuelBtnPressed = false;
	}

	public void  Update (){
		if (Refuel_Script.inRefuelCollider){
			guiTexture.enabled = true;
			if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)){
				refuelBtnPressed = true;
				Fuel.refuel = true;
			}
		} else {
			guiTexture.enabled = false;
			refuelBtnPressed = false;
			Fuel.refuel = false;
		}
	}
}
