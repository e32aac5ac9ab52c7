/*
 * Minimap zoom-in button, visible only when unpaused with the map open in third-person view; each
 * click on it reduces the minimap camera's orthographic size by 500.
 */
using UnityEngine;

[System.Serializable]
public class map_zoom_in : MonoBehaviour {

	public Texture2D tex;
	
	public Camera minimap_Camera;
	
	void  Start (){
		
		// Sizes the button for four exact screen widths; any other width keeps the inspector's
		// inset.
		if(Screen.width == 1920)
		this.guiTexture.pixelInset = new Rect (0, 0,96, 96);
		else if(Screen.width == 1280)
		this.guiTexture.pixelInset = new Rect (0, 0, 64, 64);
		else if(Screen.width == 1440)
		this.guiTexture.pixelInset = new Rect (0, 0, 64, 64);
		else if(Screen.width == 1024)
		this.guiTexture.pixelInset = new Rect (0, 0, 64, 64);
		this.guiTexture.texture = tex;
		this.guiTexture.enabled = false;
		

	
	}
	
void  LateUpdate (){
		if(!Pause_script.pauseValue){
			if(Map_script.showMap && Flir_script.inThird){
				this.guiTexture.enabled = true;
				
				
				if((Input.GetMouseButtonDown(0))&&(this.guiTexture.HitTest(Input.mousePosition))){
					// A size of 1200 steps to 700 and then 200; at 200 further clicks do nothing,
					// so the size can end below 500.
					if(!(minimap_Camera.orthographicSize <= 500)){
						minimap_Camera.orthographicSize -= 500;
					}
				}     
		   }else{
			   this.guiTexture.enabled = false;
		   }
		}else{
			   this.guiTexture.enabled = false;
		   }
		   

	
	}
}
