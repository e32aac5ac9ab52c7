/*
 * A press on this GUITexture toggles pause. Pausing drops the time scale to 0 and pauses all
 * audio; a second press restores scale 1 and sound.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Pause_script : MonoBehaviour {

	[NonSerialized]
	static public bool pauseValue = false;

	public void  Awake (){
		pauseValue = false;
	}

	public void  Update (){
		if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)){
			pauseValue = !pauseValue;
			Time.timeScale = pauseValue ? 0 : 1;
			AudioListener.pause = pauseValue;
		}
	}
}
