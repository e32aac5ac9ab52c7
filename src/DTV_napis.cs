/*
 * Sizes and places a GUITexture caption for the screen width. It shows the caption only while
 * Flir_script.inFlir is true, checking every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class DTV_napis : MonoBehaviour
{
	public DTV_napis()
	{
	}

	public virtual void Start()
	{
		Rect inset;
		// Over 2000 wide, the caption gets x 410, y 210 and 160x50. At exactly 1024 it gets half
		// of each: 205, 105 and 80x25. Any other width keeps its x and y and gets 80x25.
		if (Screen.width > 2000)
		{
			inset = base.guiTexture.pixelInset;
			inset.x = 410f;
			base.guiTexture.pixelInset = inset;
			inset = base.guiTexture.pixelInset;
			inset.y = 210f;
			base.guiTexture.pixelInset = inset;
			inset = base.guiTexture.pixelInset;
			inset.width = 160f;
			base.guiTexture.pixelInset = inset;
			inset = base.guiTexture.pixelInset;
			inset.height = 50f;
			base.guiTexture.pixelInset = inset;
		}
		else if (Screen.width == 1024)
		{
			inset = base.guiTexture.pixelInset;
			inset.x = 205f;
			base.guiTexture.pixelInset = inset;
			inset = base.guiTexture.pixelInset;
			inset.y = 105f;
			base.guiTexture.pixelInset = inset;
			inset = base.guiTexture.pixelInset;
			inset.width = 80f;
			base.guiTexture.pixelInset = inset;
			inset = base.guiTexture.pixelInset;
			inset.height = 25f;
			base.guiTexture.pixelInset = inset;
		}
		else
		{
			inset = base.guiTexture.pixelInset;
			inset.width = 80f;
			base.guiTexture.pixelInset = inset;
			inset = base.guiTexture.pixelInset;
			inset.height = 25f;
			base.guiTexture.pixelInset = inset;
		}
	}

	public virtual void Update()
	{
		// The enabled state is re-applied every frame, so the caption follows inFlir without
		// tracking any earlier value.
		if (!Flir_script.inFlir)
		{
			base.GetComponent<GUITexture>().enabled = false;
		}
		else
		{
			base.GetComponent<GUITexture>().enabled = true;
		}
	}
}
