/*
 * Shows the calibrate button outside FLIR view; a click plays the attached audio and raises
 * showNote and helicopter_script.calibratePressed for other scripts to act on.
 */
using UnityEngine;
using System.Collections;
using System;


[Serializable]
public class Calibrate_Script : MonoBehaviour {
	
	public Texture2D calibrateBtn;
	
	public AudioClip audioClick;
	
	[NonSerialized]
	static public bool showNote = false;

	public bool myScene;
	public bool  Nevada1 = false;

	
	/// <summary>
	/// Sizes the button by exact screen width; any other width keeps the inset set in the scene.
	/// </summary>
	public void  Start (){
		if(Screen.width == 2560){
			guiTexture.pixelInset = new Rect(0,0,160,160);
	} else if(Screen.width == 1920){
			guiTexture.pixelInset = new Rect(0,0,120,120);
	} else if(Screen.width == 1280){
			guiTexture.pixelInset = new Rect(0,0,80,80);
	} else if (Screen.width == 1440){
			guiTexture.pixelInset = new Rect(0,0,80,80);
	} else if (Screen.width == 1024){
			guiTexture.pixelInset = new Rect(0,0,80,80);
	}
	}
	
	public void  Awake (){
		useGUILayout = false;
		guiTexture.enabled = true;
		guiTexture.texture = calibrateBtn;
		// Loading this object starts in third-person view and clears any note flag kept in the
		// static from before.
		Flir_script.inThird = true;
		showNote = false;
	}
	

	public void  Update (){           
		if (!Flir_script.inFlir){
			guiTexture.enabled = true;
		} else {
            guiTexture.enabled = false;		
		}
		if(Input.GetMouseButtonDown (0) && guiTexture.HitTest(Input.mousePosition)){
			audio.Play();
			showNote = true;
			helicopter_script.calibratePressed = true;
		}
	}

	
	
	  /// <summary>
	  /// Hides the button one second after being started with StartCoroutine.
	  /// </summary>
	  public System.Collections.IEnumerator Delay (){
		yield return new WaitForSeconds (1);
		guiTexture.enabled = false;
	}
	
}
