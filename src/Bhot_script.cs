/*
 * Shows a toggle button only in FLIR view; a click on it flips the static bhot flag, which other
 * code can read.
 */
using UnityEngine;
using System;

[Serializable]
public class Bhot_script : MonoBehaviour {

	public Texture2D B_tex, W_tex;

	[NonSerialized]
	static public bool bhot = false;

	public void  Start (){
		 guiTexture.texture = B_tex;
		 guiTexture.enabled = false;
}

	public void  Update (){
		if (Flir_script.inFlir){
			guiTexture.enabled = true;
			if (bhot == false){
				guiTexture.texture = B_tex;
				// The texture was set before the flip, so the new image appears on the next frame.
				if (Input.GetMouseButtonDown (0) && guiTexture.HitTest(Input.mousePosition))
					bhot = true;
			} else {
				guiTexture.texture = W_tex;
				if (Input.GetMouseButtonDown (0) && guiTexture.HitTest(Input.mousePosition))
					bhot = false;
			}
		} else {
			guiTexture.enabled = false;
		}
	}
}
