/*
 * Flips the static showMap flag each time a press starts on this GUITexture. Awake sets it back to
 * false on every load.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Map_script : MonoBehaviour {

	[NonSerialized]
	static public bool showMap = false;

	public void  Awake (){
		showMap = false;
	}

	public void  Update (){
		if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
			showMap = !showMap;
	}
}
