/*
 * Sizes and places a GUI texture once at start according to screen width, then hides it each frame
 * while DTV_script.dtvOn is set and shows it otherwise.
 */
using System;
using UnityEngine;

[System.Serializable]
public class bHot_napis : MonoBehaviour
{
	public bHot_napis()
	{
	}

	public virtual void  Start()
	{
		// A screen wider than 2000 pixels gets a 160x50 inset at (1500, 400), and exactly 1024
		// gets half of each number; any other width keeps its position and only takes the 80x25
		// size.
		if (UnityEngine.Screen.width > 2000)
		{
			// pixelInset returns a Rect struct, so a local copy is edited and then assigned back.
			Rect inset = base.guiTexture.pixelInset;
			inset.x = 1500;
			inset.y = 400;
			inset.width = 160;
			inset.height = 50;
			base.guiTexture.pixelInset = inset;
		}
		else
		{
			if (UnityEngine.Screen.width == 1024)
			{
				Rect inset = base.guiTexture.pixelInset;
				inset.x = 750;
				inset.y = 200;
				inset.width = 80;
				inset.height = 25;
				base.guiTexture.pixelInset = inset;
			}
			else
			{
				Rect inset = base.guiTexture.pixelInset;
				inset.width = 80;
				inset.height = 25;
				base.guiTexture.pixelInset = inset;
			}
		}		
	}
	
	public virtual void  Update()
	{
		if(DTV_script.dtvOn)
		{base.guiTexture.enabled = false;}
		else
		{base.guiTexture.enabled = true;}
	}
}
