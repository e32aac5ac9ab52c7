/*
 * Sizes a GUITexture button and looks up FLIR-related scene objects by name. It then starts in a
 * state with dtvOn false, the DTV switch and caption objects deactivated, and the tex texture
 * shown.
 */
using System;
using UnityEngine;

[Serializable]
public class DTV_script : MonoBehaviour
{
	public Texture2D tex;

	[NonSerialized]
	public static bool dtvOn;

	private GameObject bHot_obj;

	private GameObject wHot_obj;

	private GameObject FlirCam;

	private GameObject dtv_switch;

	private GameObject dtv_napis;

	static DTV_script()
	{
	}

	public virtual void Start()
	{
		Rect inset;
		// Screens over 2000 wide get a 200x200 inset; both other branches give 100x100.
		if (Screen.width > 2000)
		{
			inset = base.guiTexture.pixelInset;
			inset.width = 200f;
			base.guiTexture.pixelInset = inset;
			inset = base.guiTexture.pixelInset;
			inset.height = 200f;
			base.guiTexture.pixelInset = inset;
		}
		else if (Screen.width == 1024)
		{
			inset = base.guiTexture.pixelInset;
			inset.width = 100f;
			base.guiTexture.pixelInset = inset;
			inset = base.guiTexture.pixelInset;
			inset.height = 100f;
			base.guiTexture.pixelInset = inset;
		}
		else
		{
			inset = base.guiTexture.pixelInset;
			inset.width = 100f;
			base.guiTexture.pixelInset = inset;
			inset = base.guiTexture.pixelInset;
			inset.height = 100f;
			base.guiTexture.pixelInset = inset;
		}
		// bHot_obj holds the object named FLIR_WHOT, and wHot_obj the one named FLIR_BHOT.
		// GameObject.Find only returns active objects, so DTV_switch and DTV_napis must be active
		// when Start runs, or the SetActive calls below fail.
		this.bHot_obj = GameObject.Find("FLIR_WHOT");
		this.wHot_obj = GameObject.Find("FLIR_BHOT");
		this.FlirCam = GameObject.Find("Flir_camera");
		this.dtv_switch = GameObject.Find("DTV_switch");
		this.dtv_napis = GameObject.Find("DTV_napis");
		// Deactivating the caption object also stops any scripts on it, including their Update
		// calls.
		this.dtv_napis.SetActive(false);
		DTV_script.dtvOn = false;
		this.dtv_switch.SetActive(false);
		base.guiTexture.texture = tex;
	}
}
