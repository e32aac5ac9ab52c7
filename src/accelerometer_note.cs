/*
 * During the tutorial, shows the accelerometer note two seconds after load and hides it seven
 * seconds later. Then it sets accel_note_gone. With the tutorial off, every Update hides the
 * texture.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class accelerometer_note : MonoBehaviour {

	public Texture2D note;
	public bool note_show;

	[NonSerialized]
	static public bool accel_note_gone = false;

	public void  Awake (){
		guiTexture.enabled = false;
		note_show = false;
		accel_note_gone = false;
	}

	public void  Update (){
		if (Tutorial.tutorialOn){
			// A Delay started after note_show turns true ends at once. From then on, each frame
			// starts a NoteTurnOff whose seven-second wait ends with the note hidden.
			StartCoroutine(Delay());
			if (note_show)
				StartCoroutine(NoteTurnOff());
		} else {
			// Coroutines already running continue after the tutorial ends, and this line hides the
			// texture again on every frame.
			guiTexture.enabled = false;
		}
	}

	public IEnumerator Delay (){
		if (!note_show){
			yield return new WaitForSeconds(2);
			guiTexture.enabled = true;
			guiTexture.texture = note;
			yield return null;
			note_show = true;
		}
	}

	public IEnumerator NoteTurnOff (){
		yield return new WaitForSeconds(7);
		guiTexture.enabled = false;
		yield return null;
		accel_note_gone = true;
	}
}
