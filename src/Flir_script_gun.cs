/*
 * Runs a touch button that toggles a gun camera object on and off through the static inGun flag.
 * Start sizes and places the button by screen width and iOS device generation, and Awake clears
 * inGun and shows the button. Update first activates or deactivates GunCamera from inGun. It then
 * flips inGun for each touch that begins on the button, but only while the game is not paused and
 * the helicopter has not crashed. The flip happens after the camera is set, so the camera follows
 * a touch on the next frame.
 */
using System;

[Serializable]
public class Flir_script_gun : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture2D cameraBtn;
	[NonSerialized]
	public static bool inGun;
	public UnityEngine.GameObject GunCamera;
	[NonSerialized]
	public static float currentDistance;
	public bool camIcon;
	[NonSerialized]
	public static bool FlirPossible;
	public Flir_script_gun()
	{
	}
	public virtual void Start()
	{
		UnityEngine.Rect pixelInset;
		UnityEngine.iPhoneGeneration generation = UnityEngine.iPhoneSettings.generation;
		// Branches are tried in order, so a wide screen or a 3rd or 4th generation iPad takes the
		// first branch even if a later one would match. A device that matches no branch keeps the
		// editor inset. Each branch sets the x and y offset as well as the size.
		if (UnityEngine.Screen.width > 2000 || generation == UnityEngine.iPhoneGeneration.iPad3Gen || generation == UnityEngine.iPhoneGeneration.iPad4Gen)
		{
			pixelInset = base.guiTexture.pixelInset;
			pixelInset.x = 840;
			pixelInset.y = -760;
			pixelInset.width = 200;
			pixelInset.height = 200;
			base.guiTexture.pixelInset = pixelInset;
		}
		else if (generation == UnityEngine.iPhoneGeneration.iPad2Gen || generation == UnityEngine.iPhoneGeneration.iPadMini1Gen)
		{
			pixelInset = base.guiTexture.pixelInset;
			pixelInset.x = 420;
			pixelInset.y = -280;
			pixelInset.width = 100;
			pixelInset.height = 100;
			base.guiTexture.pixelInset = pixelInset;
		}
		else if (generation == UnityEngine.iPhoneGeneration.iPhone5)
		{
			pixelInset = base.guiTexture.pixelInset;
			pixelInset.x = 450;
			pixelInset.y = -310;
			pixelInset.width = 128;
			pixelInset.height = 128;
			base.guiTexture.pixelInset = pixelInset;
		}
		else if (generation == UnityEngine.iPhoneGeneration.iPhone4 || generation == UnityEngine.iPhoneGeneration.iPhone4S || generation == UnityEngine.iPhoneGeneration.iPodTouch4Gen || generation == UnityEngine.iPhoneGeneration.iPodTouch5Gen)
		{
			pixelInset = base.guiTexture.pixelInset;
			pixelInset.x = 360;
			pixelInset.y = -310;
			pixelInset.width = 128;
			pixelInset.height = 128;
			base.guiTexture.pixelInset = pixelInset;
		}
	}
	public virtual void Awake()
	{
		this.useGUILayout = false;
		Flir_script_gun.inGun = false;
		this.camIcon = true;
		UnityEngine.AudioListener.volume = 1;
		base.guiTexture.enabled = true;
		this.guiTexture.texture = this.cameraBtn;
	}
	public virtual void Update()
	{
		if (Flir_script_gun.inGun)
		{
			this.GunCamera.active = true;
			// A crash clears inGun, but GunCamera stays active until the next frame's check turns
			// it off.
			if (helicopter_script.crashedHelicopter)
			{
				Flir_script_gun.inGun = false;
			}
		}
		else
		{
			this.GunCamera.active = false;
		}
		if (!Pause_script.pauseValue && !helicopter_script.crashedHelicopter)
		{
			base.guiTexture.enabled = true;
			UnityEngine.Touch[] touches=UnityEngine.Input.touches;
			int i=0;
			int num=touches.Length;
			while (i < num)
			{
				UnityEngine.Touch touch=touches[i];
				// Two touches beginning on the button in one frame flip inGun twice, which leaves
				// it unchanged.
				if (touch.phase == UnityEngine.TouchPhase.Began && this.guiTexture.HitTest(touch.position))
				{
					if (!Flir_script_gun.inGun)
					{
						Flir_script_gun.inGun = true;
					}
					else
					{
						Flir_script_gun.inGun = false;
					}
				}
				i++;
			}
		}
		else
		{
			base.guiTexture.enabled = false;
		}
	}
	public virtual void Main()
	{
	}
}
