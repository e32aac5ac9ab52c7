/*
 * Sizes the object's GUI texture once at start: 200 by 200 pixels on screens wider than 2000
 * pixels, and 100 by 100 on any other width.
 */
using System;

[Serializable]
public class Flir_fov_sniper : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture2D fov_btn;
	public Flir_fov_sniper()
	{
	}
	public virtual void Start()
	{
		UnityEngine.Rect pixelInset;
		if (UnityEngine.Screen.width > 2000)
		{
			// The inset is copied, resized and written back because Rect is a value type.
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
	public virtual void Main()
	{
	}
}
