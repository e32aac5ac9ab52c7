/*
 * Shows a field-of-view toggle button only while Flir_script.inFlir is set. Each mouse click that
 * lands on the button switches the assigned camera between a 20-degree wide view and a 4-degree
 * narrow view. The static wide flag holds the current mode, and Awake resets both the flag and the
 * camera to wide.
 */
using System;

[Serializable]
public class Flir_fov : UnityEngine.MonoBehaviour
{
	[NonSerialized]
	public static bool wide;
	public UnityEngine.Texture2D fov_btn;
	public UnityEngine.Camera flir_camera;
	public Flir_fov()
	{
	}
	public virtual void Start()
	{
		UnityEngine.Rect pixelInset;
		// Screens wider than 2000 pixels get a 200 by 200 button; every other width, 1024
		// included, gets 100 by 100, because the last two branches set the same size.
		if (UnityEngine.Screen.width > 2000)
		{
			// Rect is a struct, so the inset has to be copied, changed and assigned back; changing
			// the property's copy in place would not reach the GUITexture.
			pixelInset = base.guiTexture.pixelInset;
			pixelInset.width = 200;
			pixelInset.height = 200;
			base.guiTexture.pixelInset = pixelInset;
		}
		else if (UnityEngine.Screen.width == 1024)
		{
			pixelInset = base.guiTexture.pixelInset;
			pixelInset.width = 100;
			pixelInset.height = 100;
			base.guiTexture.pixelInset = pixelInset;
		}
		else
		{
			pixelInset = base.guiTexture.pixelInset;
			pixelInset.width = 100;
			pixelInset.height = 100;
			base.guiTexture.pixelInset = pixelInset;
		}
	}
	public virtual void Awake()
	{
		Flir_fov.wide = true;
		this.flir_camera.fieldOfView = 20;
	}
	public virtual void Update()
	{
		if (Flir_script.inFlir)
		{
			base.guiTexture.enabled = true;
			this.guiTexture.texture = this.fov_btn;
			// A click from wide (20) sets 4 and clears wide, and any other click sets 20 and sets
			// wide, so the flag and the camera always change together.
			if (UnityEngine.Input.GetMouseButtonDown(0) && this.guiTexture.HitTest(UnityEngine.Input.mousePosition))
			{
				if (Flir_fov.wide)
				{
					this.flir_camera.fieldOfView = 4;
					Flir_fov.wide = false;
				}
				else
				{
					this.flir_camera.fieldOfView = 20;
					Flir_fov.wide = true;
				}
			}
		}
		else
		{
			// Outside the FLIR view the button is hidden, but the camera keeps whatever field of
			// view it had last.
			base.guiTexture.enabled = false;
		}
	}
	public virtual void Main()
	{
	}
}
