/*
 * Shows a lock cross while target_helfires.cross_active is set, white in FLIR view and green in
 * cockpit view, sized at start for the device. A tap on the visible cross sets
 * target_helfires.tempLocked.
 */
using System;
using UnityEngine;

[System.Serializable]
public class cross_active : MonoBehaviour
{
	
	public	Texture2D cross_active_tex;
	
	public cross_active()
	{
	}
	
	public virtual void  Start()
	{
		base.guiTexture.enabled = false;
		
		
		// PRVNI KONTROLA
		
		if(Resolution_script.lowRes)
		{
			
			// With Resolution_script.lowRes set, the inset is 64x64 at offset (-32, -27).
			Rect inset = base.guiTexture.pixelInset;
			inset.x = -32;
			inset.y = -27;
			inset.width = 64;
			inset.height = 64;
			base.guiTexture.pixelInset = inset;
		}
		else
		{
			//DRUHA KONTROLA
			if(iPhoneSettings.generation==iPhoneGeneration.iPhone4 
			|| iPhoneSettings.generation==iPhoneGeneration.iPhone4S 
			|| iPhoneSettings.generation==iPhoneGeneration.iPodTouch4Gen
			|| iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen
			|| UnityEngine.Screen.width == 960)
			{
			
				// The listed iPhone 4-class devices or a 960-pixel-wide screen get twice the
				// low-resolution numbers: 128x128 at (-64, -54).
				Rect inset = base.guiTexture.pixelInset;
				inset.x = -64;
				inset.y = -54;
				inset.width = 128;
				inset.height = 128;
				base.guiTexture.pixelInset = inset;
			}
		
			//TRETI KONTROLA
			if(iPhoneSettings.generation == iPhoneGeneration.iPhone5 || iPhoneSettings.generation == iPhoneGeneration.iPhoneUnknown || UnityEngine.Screen.width == 1136)
			{
        	
				// This check is not an else, so a device matching both gets the same inset twice;
				// other devices that are not low-resolution keep the inset from the scene.
				Rect inset = base.guiTexture.pixelInset;
				inset.x = -64;
				inset.y = -54;
				inset.width = 128;
				inset.height = 128;
				base.guiTexture.pixelInset = inset;
			}
		}
		
		
		base.guiTexture.texture = this.cross_active_tex;
	}
	
    // Update is called once per frame
    public virtual void  Update()
    {
		
		
		if(target_helfires.cross_active && Flir_script.inFlir)
		{
			
			base.guiTexture.enabled = true;
			
			base.guiTexture.color = Color.white;
			
		}else if(target_helfires.cross_active && Flir_script.inCockpit)
		{
			base.guiTexture.enabled = true;
			
			base.guiTexture.color = Color.green;
		}else{
			
			base.guiTexture.enabled = false;
		}
		// The tap test runs after this frame's visibility is decided, so only a press on the cross
		// while it is shown locks the target.
		if(base.guiTexture.enabled && Input.GetMouseButtonDown(0) && base.guiTexture.HitTest(Input.mousePosition))
			target_helfires.tempLocked = true;
    }
}
