/*
 * Sizes an icon by screen resolution and opens a store page when it is clicked.
 */
using UnityEngine;
using System;

[Serializable]
public class Chinook_icon : MonoBehaviour {
	



	public void  Start (){	
		if(Screen.width == 2560){
			guiTexture.pixelInset = new Rect(0,0,120,120);
	} else if(Screen.width == 1920){
		// For 1920-wide screens only a height of 1200 gets y 0; every other height, 1080 included,
		// ends with y 0.55.
		if(Screen.height == 1080){
				guiTexture.pixelInset = new Rect(0,.55f,120,120);
		}
		if(Screen.height == 1200){
			guiTexture.pixelInset = new Rect(0,0,120,120);
	} else {
		guiTexture.pixelInset = new Rect(0,.55f,120,120);
		}
		} else if(Screen.width == 1280){
		if(Screen.height == 720){
			guiTexture.pixelInset = new Rect(0,0,120,120);
	} else if(Screen.height == 800){
			guiTexture.pixelInset = new Rect(0,0,120,120);
	} else if(Screen.height == 768){
			guiTexture.pixelInset = new Rect(0,0,120,120);
	} 
	} else if (Screen.width == 1440){
			guiTexture.pixelInset = new Rect(0,0,120,120);
	} else if (Screen.width == 1024){
			guiTexture.pixelInset = new Rect(0,0,120,120);
	}
	}
	
	public void  Update (){
	
	if(Input.GetMouseButtonDown (0) && guiTexture.HitTest(Input.mousePosition)){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.chinook");
		}
	
}
	
	
}
