/*
 * On start, resizes and repositions the attached GUI texture according to screen width or device
 * generation, then assigns the chosen texture. Each frame it shows that texture only while
 * engine_button.engineOff is set and helicopter_script.crashedHelicopter is not.
 */
using System;
using UnityEngine;

[Serializable]
public class start_note : MonoBehaviour
{
	public Texture2D gui;

	public virtual void Start()
	{
		Rect pixelInset;
		// The branches are tested in order, so a screen wider than 2000 pixels takes this layout
		// on any device. Devices that match no branch keep the inset set in the editor. The large
		// layout doubles the iPad 2 one: -380, 130 and 256 become -760, 260 and 512.
		if (Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)
		{
			pixelInset = guiTexture.pixelInset;
			pixelInset.x = -760;
			pixelInset.y = 260;
			pixelInset.width = 512;
			pixelInset.height = 512;
			guiTexture.pixelInset = pixelInset;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen)
		{
			pixelInset = guiTexture.pixelInset;
			pixelInset.x = -380;
			pixelInset.y = 130;
			pixelInset.width = 256;
			pixelInset.height = 256;
			guiTexture.pixelInset = pixelInset;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136)
		{
			pixelInset = guiTexture.pixelInset;
			pixelInset.x = -350;
			pixelInset.y = 120;
			pixelInset.width = 256;
			pixelInset.height = 256;
			guiTexture.pixelInset = pixelInset;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960)
		{
			pixelInset = guiTexture.pixelInset;
			pixelInset.x = -350;
			pixelInset.y = 120;
			pixelInset.width = 256;
			pixelInset.height = 256;
			guiTexture.pixelInset = pixelInset;
		}
		// The texture is assigned whichever layout branch ran, including none.
		guiTexture.texture = gui;
	}

	public virtual void Update()
	{
		// The early return keeps the disable below from hiding the texture again in the same
		// frame.
		if (engine_button.engineOff && !helicopter_script.crashedHelicopter)
		{
			guiTexture.enabled = true;
			return;
		}
		guiTexture.enabled = false;
	}
}
