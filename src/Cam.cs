/*
 * Turns this object to face the cam transform every frame.
 */
using UnityEngine;
using System;

[Serializable]
public class Cam : MonoBehaviour {

	public Transform cam;

	
	public void  Update (){
		transform.LookAt(cam);
	}
	
}
