/*
 * Scales the object's GUI texture once at start from its editor size. It is doubled on screens
 * wider than 2000 pixels and multiplied by 1.14 at a width of exactly 1136.
 */
using System;

[Serializable]
public class Fly_unactive : UnityEngine.MonoBehaviour
{
	public Fly_unactive()
	{
	}
	public virtual void Start()
	{
		// The editor width and height are read first so that each branch scales from them; for
		// example, 64 becomes 128 on a wide screen or about 73 at 1136.
		float width = base.guiTexture.pixelInset.width;
		float height = base.guiTexture.pixelInset.height;
		UnityEngine.Rect pixelInset;
		if (UnityEngine.Screen.width > 2000)
		{
			pixelInset = base.guiTexture.pixelInset;
			pixelInset.width = width * 2;
			pixelInset.height = height * 2;
			base.guiTexture.pixelInset = pixelInset;
		}
		if (UnityEngine.Screen.width == 1136)
		{
			pixelInset = base.guiTexture.pixelInset;
			pixelInset.width = width * 1.14f;
			pixelInset.height = height * 1.14f;
			base.guiTexture.pixelInset = pixelInset;
		}
	}
	public virtual void Main()
	{
	}
}
