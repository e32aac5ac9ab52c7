/*
 * Places and sizes the FLIR heading frame GUITexture for the device at start, then shows it only
 * in frames where Flir_script.inFlir is set.
 */
using UnityEngine;
using System;

[Serializable]
public class GUI_FLIR_heading_frame : MonoBehaviour
{
	/// <summary>
	/// Tested in order, so wide screens take the Retina inset first; unmatched devices keep the
	/// editor inset.
	/// </summary>
	public virtual void Start()
	{			
		//if Retina4
		if (Screen.width > 2000 || iPhoneSettings.generation== iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen) 
		{
			// x of -200 is half the 400 width, centring the frame horizontally; y of -670 puts its
			// bottom edge 670 pixels below the anchor, so its top sits at -530.
			Rect inset = guiTexture.pixelInset;
			inset.x = -200;
			inset.y = -670;
			inset.width = 400;
			inset.height = 140;
			guiTexture.pixelInset = inset;
		} 
		//if iPad2 or iPad mini
		else if (iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen)
		{
			// Half the Retina values (200 by 70, y -335), matching the halved pixel density.
			Rect inset = guiTexture.pixelInset;
			inset.x = -100;
			inset.y = -335;
			inset.width = 200;
			inset.height = 70;
			guiTexture.pixelInset = inset;
		}	
		//if iPhone5
		else if ( iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136)
		{
			// The iPhone 5 and iPhone 4 branches use the same inset, lower than the iPad one (-290
			// against -335).
			Rect inset = guiTexture.pixelInset;
			inset.x = -100;
			inset.y = -290;
			inset.width = 200;
			inset.height = 70;
			guiTexture.pixelInset = inset;
		}
		//iPhone4, iPhone4S, iPod4G, iPod5G
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960) 		
		{
			Rect inset = guiTexture.pixelInset;
			inset.x = -100;
			inset.y = -290;
			inset.width = 200;
			inset.height = 70;
			guiTexture.pixelInset = inset;
		}
	}
	
	public virtual void Update()
	{				
		if (Flir_script.inFlir) // if in FLIR 
		{
			guiTexture.enabled = true;
		}
		else 
		{
			guiTexture.enabled = false;
		}
	}
	
	public virtual void Main()
	{
	}
}
