/*
 * A press on this GUITexture casts a ray from sniperCamera along its forward axis into the static
 * hit, then sets shoot.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Sniper_gun : MonoBehaviour {

	public Camera sniperCamera;

	[NonSerialized]
	static public RaycastHit hit;
	[NonSerialized]
	static public bool shoot = false;

	public void  Awake (){
		hit = new RaycastHit();
		shoot = false;
	}

	public void  Update (){
		if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)){
			// shoot turns true even when the ray hits nothing; a miss leaves hit with a null
			// collider.
			Physics.Raycast(sniperCamera.transform.position, sniperCamera.transform.forward, out hit);
			shoot = true;
		}
	}
}
