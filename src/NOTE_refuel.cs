/*
 * Shows the refuel note two seconds after load and hides it seven seconds later. After that it
 * sets refuel_gone.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class NOTE_refuel : MonoBehaviour {

	public Texture2D note;
	public bool note_show;

	[NonSerialized]
	static public bool refuel_gone = false;

	public void  Awake (){
		guiTexture.enabled = false;
		note_show = false;
		refuel_gone = false;
	}

	public void  Update (){
		// Before note_show is true, every frame starts a Delay. Once it is true, a new Delay ends
		// at once and every frame starts a NoteTurnOff. The first NoteTurnOff hides the note about
		// nine seconds in.
		StartCoroutine(Delay());
		if (note_show)
			StartCoroutine(NoteTurnOff());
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
		refuel_gone = true;
	}
}
