/*
 * Drives an incoming-missile warning GUITexture. Start hides it, clears the shared showNote and
 * rocket flags, and places the texture for the screen size. Update shows it only while one of the
 * three launcher scripts reports fired and showNote is set. Delay shows the warning texture for
 * ten seconds, then clears showNote; SearchForRocket, when rocket is set, waits a second and looks
 * up rocket clones by name.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class incoming_missile : MonoBehaviour
{
	public Texture2D incoming_GUI;
	public static bool showNote;
	public static bool rocket;
	
	
	private GameObject rocket_prefab;
	private GameObject rocketClone;
	private GameObject rocketCloneBetterAim;
	private GameObject rocketCloneBetterAimShort;
	
	 
	
	void  Start (){
		this.guiTexture.enabled = false;
		showNote = false;
		rocket = false;
		
		// Wider than 2000 pixels, the inset's width, height and x are doubled from their inspector
		// values. Each Rect is read, changed and assigned back because Rect is a struct. In both
		// branches y becomes 40% of screen height, so 1440 gives 576.
		if(Screen.width > 2000){		
			var w = this.guiTexture.pixelInset.width * 2;
			var myRect = this.guiTexture.pixelInset;
			myRect.width = w;
			this.guiTexture.pixelInset = myRect;
			
			
			var h = this.guiTexture.pixelInset.height * 2;
			var myRect2 = this.guiTexture.pixelInset;
			myRect2.height = h;
			this.guiTexture.pixelInset = myRect2;
			
			
			var x = this.guiTexture.pixelInset.x * 2;
			var myRect3 = this.guiTexture.pixelInset;
			myRect3.x = x;
			this.guiTexture.pixelInset = myRect3;
			
			
			var y = Screen.height * 0.40f;
			var myRect4 = this.guiTexture.pixelInset;
			myRect4.y = y;
			this.guiTexture.pixelInset = myRect4;
			
		}else{
			
			var y2 = Screen.height * 0.40f;
			var myRect5 = this.guiTexture.pixelInset;
			myRect5.y = y2;
			this.guiTexture.pixelInset = myRect5;
		}
			
		
	}
	
void  Update (){
		if(raketomet_rotation.fired || raketomet_rotation_short.fired || raketomet_rotation_short_2.fired){
			if(showNote){
				this.guiTexture.enabled = true;
			}else{
				this.guiTexture.enabled = false;
			}
		}else{
			this.guiTexture.enabled = false;
		}

}



    IEnumerator  Delay (){
    		this.guiTexture.enabled = true;
    		this.guiTexture.texture = incoming_GUI;
    		yield return new WaitForSeconds (10);
    		showNote = false;
    		
    		this.guiTexture.enabled = false;
    }
    
    
    
    
     IEnumerator  SearchForRocket (){
    	if(rocket){
    		yield return new WaitForSeconds (1);
    		rocketClone = GameObject.Find("rocket(Clone)");
    		rocketCloneBetterAim = GameObject.Find("rocket better aim(Clone)");
    		rocketCloneBetterAimShort = GameObject.Find("rocket better aim short(Clone)");
    	}
    }
    
    
    
    
    
}
