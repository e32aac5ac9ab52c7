/*
 * During the tutorial, shows the calibration note once Calibrate_Script.showNote is set, and hides
 * it for good after the player taps it. Awake clears the cancel flag, so each load can show it
 * again. Outside the tutorial it stays hidden.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class GUI_calibrate_note : MonoBehaviour {

	public Texture2D calibrateNote;

	[NonSerialized]
	static public bool calibrateNoteCancel = false;

	public void  Awake (){
		useGUILayout = false;
		guiTexture.enabled = false;
		calibrateNoteCancel = false;
	}

	public void  Update (){
		if (Tutorial.tutorialOn){
			if (guiTexture.enabled && Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)){
				guiTexture.enabled = false;
				calibrateNoteCancel = true;
			} else if (Calibrate_Script.showNote && !calibrateNoteCancel){
				guiTexture.enabled = true;
				guiTexture.texture = calibrateNote;
			}
		} else {
			guiTexture.enabled = false;
		}
	}
}
