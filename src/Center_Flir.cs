/*
 * Shows a centering button in FLIR view; a click sets centerFlir and Cockpit_Look.calibrateFlir,
 * which Cockpit_Look.Update consumes by calling Calibrate to reset the view.
 */
using UnityEngine;
using System;

[Serializable]
public class Center_Flir : MonoBehaviour {
	
	public Texture2D centerGUI;
	
	[NonSerialized]
	static public bool centerFlir = false;

	public void  Awake (){
		guiTexture.enabled = false ;
		useGUILayout = false;
		centerFlir = false;
	}
	
	public void  Start (){
	// Places and sizes the button by screen width or device generation; the first matching branch
	// wins, and unmatched devices keep the scene inset.
	Rect inset = guiTexture.pixelInset;
	
	// A 2048-pixel-wide screen takes this branch whatever its generation.
	if(Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen){
		          // The x offset is minus half the width, so the button's horizontal centre sits
		          // on its anchor.
		          inset.x =  -80;
		          inset.y = -780;
		          inset.width = 160;
		          inset.height = 160;
		          guiTexture.pixelInset = inset;
		
		} else if(iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen){
		          inset.x =  -40;
		          inset.y = -390;
		          inset.width = 80;
		          inset.height = 80;
		          guiTexture.pixelInset = inset;
		} else if(iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136){
		          inset.x =  -65;
		          inset.y = -340;
		          inset.width = 128;
		          inset.height = 128;
		          guiTexture.pixelInset = inset;
		} else if(iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || 
		        	 iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960){
		          inset.x =  -65;
		          inset.y = -340;
		          inset.width = 128;
		          inset.height = 128;
		          guiTexture.pixelInset = inset;
		} 
		
	}
	
	public void  Update (){
		if (Flir_script.inFlir){
			guiTexture.enabled = true;
			guiTexture.texture = centerGUI;
			// centerFlir stays true until Awake runs again, while Cockpit_Look clears
			// calibrateFlir after one use.
			if (Input.GetMouseButtonDown (0) && guiTexture.HitTest(Input.mousePosition)){
				centerFlir = true;
				Cockpit_Look.calibrateFlir = true;
			}
		} else {
			guiTexture.enabled = false;
		}
}
	
}
