/*
 * A GUITexture button that starts the flight tutorial. A tap on it plays the attached audio, shows
 * the tapped texture, clears apache_tutorial, and sets flyTutorial and UnibillDemo.game_started.
 * Start scales the inset for the screen width, and Awake resets the static flags. Update then
 * picks the texture from freeflight every frame.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ControlsInfo : MonoBehaviour
{
	public Texture2D guiFreeFlight;

	public Texture2D guiFreeFlight_tapped;

	[NonSerialized]
	public static bool flyTutorial;

	[NonSerialized]
	public static bool freeflight;

	[NonSerialized]
	public static bool apache_tutorial;

	public GameObject GUI_apache_tutorial;

	static ControlsInfo()
	{
	}

	public virtual void Start()
	{
		// Both sizes are read before either is changed, so each scaled value comes from the
		// authored inset.
		float width = base.guiTexture.pixelInset.width;
		float height = base.guiTexture.pixelInset.height;
		// Screens wider than 2000 pixels double both dimensions. At exactly 1136 wide they grow by
		// 1.14, so a 100x50 inset becomes 114x57. Other widths keep the authored size.
		if (Screen.width > 2000)
		{
			float largeWidth = width * 2;
			Rect rect = base.guiTexture.pixelInset;
			rect.width = largeWidth;
            base.guiTexture.pixelInset = rect;
			float largeHeight = height * 2;
			rect = base.guiTexture.pixelInset;
			rect.height = largeHeight;
			base.guiTexture.pixelInset = rect;
		}
		if (Screen.width == 1136)
		{
			float wideWidth = width * 1.14f;
			Rect wideRect = base.guiTexture.pixelInset;
			wideRect.width = wideWidth;
            base.guiTexture.pixelInset = wideRect;
			float wideHeight = height * 1.14f;
			wideRect = base.guiTexture.pixelInset;
			wideRect.height = wideHeight;
			base.guiTexture.pixelInset = wideRect;
		}
	}

	public virtual void Awake()
	{
		base.guiTexture.texture = guiFreeFlight;
		freeflight = false;
		flyTutorial = false;
	}

	public virtual void Update()
	{
		// This runs before the tap check, so the tapped texture set below lasts only until the
		// next frame unless freeflight is true.
		if (!ControlsInfo.freeflight)
		{
			base.guiTexture.texture = guiFreeFlight;
		}
		else
		{
			base.guiTexture.texture = guiFreeFlight_tapped;
		}
		// Only a fresh press of the left button or primary touch that lands inside the button's
		// screen rectangle counts.
		if (Input.GetMouseButtonDown(0) && base.guiTexture.HitTest(Input.mousePosition))
		{
			base.audio.Play();
			if (SwipeControl.currentValue == 2)
			{
				ControlsInfo.apache_tutorial = false;
				base.guiTexture.texture = guiFreeFlight_tapped;
				ControlsInfo.flyTutorial = true;
                UnibillDemo.game_started = true;
			}
			else
			{
				ControlsInfo.apache_tutorial = false;
				base.guiTexture.texture = guiFreeFlight_tapped;
				ControlsInfo.flyTutorial = true;
				UnibillDemo.game_started = true;
			}
		}
	}

	/// <summary>
	/// Restores the untapped texture after 0.1 seconds of scaled time; it runs only if started with
	/// StartCoroutine.
	/// </summary>
	public virtual IEnumerator Delay()
	{
		yield return new WaitForSeconds(0.1f);
		base.guiTexture.texture = guiFreeFlight;
	}
}
