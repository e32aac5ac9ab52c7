/*
 * Runs a touch button that cycles the helicopter view through three states: third person, cockpit
 * and FLIR. The current state is published through the static flags inThird, inCockpit and inFlir,
 * which other scripts read. Awake sets up the third-person state and disables the cockpit and FLIR
 * cameras. Update then keeps the camera objects consistent, forces third person after a crash,
 * shows or hides the text camera per vehicle, and advances the cycle on each touch that begins on
 * the button. In the Apache tutorial scenes, a tutorial flag can lock the view in third person and
 * hide the button.
 */
using System;
using System.Collections;

[Serializable]
public class Flir_script : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture2D cameraBtn;
	[NonSerialized]
	public static bool stmivani=true;
	[NonSerialized]
	public static bool inFlir;
	[NonSerialized]
	public static bool inCockpit;
	[NonSerialized]
	public static bool inThird;
	public UnityEngine.GameObject CockpitCamera;
	public UnityEngine.GameObject CockpitCameraModel;
	public UnityEngine.GameObject ThirdPersonCamera;
	public UnityEngine.GameObject FlirCamera;
	[NonSerialized]
	public static float currentDistance;
	public bool camIcon;
	[NonSerialized]
	public static bool FlirPossible;
	public UnityEngine.GameObject TextCamera;
	/// <summary>
	/// Not assigned in this class; it is read to decide when TextCamera is shown.
	/// </summary>
	[NonSerialized]
	public static bool Apache;
	[NonSerialized]
	public static bool ka50;
	/// <summary>
	/// True only in the two tutorial scene names checked in Awake.
	/// </summary>
	private bool flir_tutorial;
	/// <summary>
	/// Set while the tutorial pauses camera switching; it keeps the button hidden and the touch
	/// handling off.
	/// </summary>
	private bool disable_btn;
	public Flir_script()
	{
	}
	public virtual void Start()
	{
		// Button size depends on exact screen widths: 200 at 2560, 150 at 1920, and 100 at 1280,
		// 1440 and 1024. Any other width keeps the inset set in the editor.
		if (UnityEngine.Screen.width == 2560)
		{
			base.guiTexture.pixelInset = new UnityEngine.Rect(0, 0, 200, 200);
		}
		else if (UnityEngine.Screen.width == 1920)
		{
			base.guiTexture.pixelInset = new UnityEngine.Rect(0, 0, 150, 150);
		}
		else if (UnityEngine.Screen.width == 1280)
		{
			base.guiTexture.pixelInset = new UnityEngine.Rect(0, 0, 100, 100);
		}
		else if (UnityEngine.Screen.width == 1440)
		{
			base.guiTexture.pixelInset = new UnityEngine.Rect(0, 0, 100, 100);
		}
		else if (UnityEngine.Screen.width == 1024)
		{
			base.guiTexture.pixelInset = new UnityEngine.Rect(0, 0, 100, 100);
		}
	}
	public virtual void Awake()
	{
		this.useGUILayout = false;
		if (UnityEngine.Application.loadedLevelName == "Level_11_apache_tutorial" || UnityEngine.Application.loadedLevelName == "LO_Level_11_apache_tutorial")
		{
			this.flir_tutorial = true;
		}
		else
		{
			this.flir_tutorial = false;
		}
		// The starting state is third person with the other two cameras disabled, so exactly one
		// of the three view flags begins set.
		Flir_script.FlirPossible = true;
		Flir_script.inThird = true;
		Flir_script.inFlir = false;
		Flir_script.inCockpit = false;
		this.camIcon = true;
		this.FlirCamera.camera.enabled = false;
		this.CockpitCamera.camera.enabled = false;
		// Find returns null when no object is named Text_camera, and Update dereferences
		// TextCamera every frame, so the scene must contain that object.
		this.TextCamera = UnityEngine.GameObject.Find("Text_camera");
		if (UnityEngine.PlayerPrefs.GetString("vehicle") == "ka50")
		{
			Flir_script.ka50 = true;
		}
		else
		{
			Flir_script.ka50 = false;
		}
		// Volume starts at full; entering the cockpit lowers it to 0.2, entering FLIR lowers it to
		// 0.15, and leaving FLIR restores 1.
		UnityEngine.AudioListener.volume = 1;
		base.guiTexture.enabled = true;
		this.guiTexture.texture = this.cameraBtn;
	}
	public virtual void Update()
	{
		// Whenever the third-person camera object is active, the cockpit and FLIR camera objects
		// are switched off.
		if (this.ThirdPersonCamera.active)
		{
			this.CockpitCamera.active = false;
			this.FlirCamera.active = false;
		}
		if (Flir_script.inCockpit && !helicopter_script.crashedHelicopter)
		{
			this.CockpitCameraModel.active = true;
		}
		else
		{
			this.CockpitCameraModel.active = false;
		}
		// A crash forces third person every frame. Only inThird is set here; the button branch
		// below is skipped while crashed, so the else branch hides the button and the text camera
		// instead.
		if (helicopter_script.crashedHelicopter)
		{
			Flir_script.inThird = true;
			this.CockpitCamera.active = false;
			this.FlirCamera.active = false;
			this.ThirdPersonCamera.active = true;
			this.ThirdPersonCamera.camera.enabled = true;
		}
		if (!Pause_script.pauseValue && !helicopter_script.crashedHelicopter && !this.disable_btn)
		{
			base.guiTexture.enabled = true;
			// Apache shows the text camera only in third person, ka50 hides it only in FLIR, and
			// any other vehicle always shows it.
			if (Flir_script.Apache)
			{
				if (Flir_script.inThird)
				{
					this.TextCamera.active = true;
				}
				else
				{
					this.TextCamera.active = false;
				}
			}
			else if (Flir_script.ka50)
			{
				if (Flir_script.inFlir)
				{
					this.TextCamera.active = false;
				}
				else
				{
					this.TextCamera.active = true;
				}
			}
			else
			{
				this.TextCamera.active = true;
			}
			UnityEngine.Touch[] touches=UnityEngine.Input.touches;
			int i=0;
			int num=touches.Length;
			while (i < num)
			{
				UnityEngine.Touch touch=touches[i];
				// Each touch that begins on the button advances the cycle one step: third to
				// cockpit, cockpit to FLIR, FLIR to third. The flags change before the next touch
				// is checked, so two such touches in one frame starting from third end in FLIR.
				if (touch.phase == UnityEngine.TouchPhase.Began && this.guiTexture.HitTest(touch.position) && Flir_script.FlirPossible)
				{
					if (Flir_script.inThird)
					{
						UnityEngine.AudioListener.volume = 0.2f;
						this.ThirdPersonCamera.active = false;
						this.CockpitCamera.active = true;
						this.CockpitCamera.camera.enabled = true;
						this.CockpitCameraModel.active = true;
						Flir_script.inCockpit = true;
						Flir_script.inThird = false;
						Flir_script.inFlir = false;
						Cockpit_Look.vycentrovat = true;
						if (Flir_script.Apache)
						{
							this.TextCamera.active = false;
						}
					}
					else if (Flir_script.inCockpit)
					{
						UnityEngine.AudioListener.volume = 0.15f;
						this.CockpitCamera.active = false;
						this.FlirCamera.active = true;
						this.FlirCamera.camera.enabled = true;
						Flir_script.inFlir = true;
						Flir_script.stmivani = false;
						Flir_script.inCockpit = false;
						Flir_script.inThird = false;
						Cockpit_Look_HUD.doKokpitu = true;
						Cockpit_Look.vycentrovat = true;
						if (Flir_script.Apache)
						{
							this.TextCamera.active = false;
						}
					}
					else if (Flir_script.inFlir)
					{
						// Ground distance is captured before the switch, so currentDistance holds
						// the value at the moment FLIR is left.
						Flir_script.currentDistance = Dashboard_Gauges_Script.groundHit.distance;
						UnityEngine.AudioListener.volume = 1;
						this.FlirCamera.active = false;
						this.ThirdPersonCamera.active = true;
						this.ThirdPersonCamera.camera.enabled = true;
						Flir_script.inThird = true;
						Flir_script.inFlir = false;
						Flir_script.inCockpit = false;
						Cockpit_Look.vycentrovat = true;
						if (Flir_script.Apache)
						{
							this.TextCamera.active = true;
						}
						// Cockpit_Look.calibrateFlir is requested only when target_helfires.locked
						// is false.
						if (!target_helfires.locked)
						{
							Cockpit_Look.calibrateFlir = true;
						}
					}
				}
				i++;
			}
		}
		else
		{
			base.guiTexture.enabled = false;
			this.TextCamera.active = false;
		}
		// Tutorial handling runs after the touch loop, so a pause request overrides any view
		// switch made earlier in the same frame.
		if (this.flir_tutorial)
		{
			if (GUI_FLIR_tutorial.pause_camera_switch)
			{
				this.disable_btn = true;
				base.guiTexture.enabled = false;
				Flir_script.inThird = true;
				Flir_script.inCockpit = false;
				Flir_script.inFlir = false;
				this.ThirdPersonCamera.active = true;
				this.CockpitCamera.active = false;
				this.CockpitCamera.camera.enabled = false;
				this.CockpitCameraModel.active = false;
				this.FlirCamera.active = false;
				this.FlirCamera.camera.enabled = false;
			}
			else
			{
				this.disable_btn = false;
				// When the tutorial releases the lock, the button reappears unless the game is
				// paused or the helicopter has crashed, the same condition the button branch above
				// uses.
				base.guiTexture.enabled = !Pause_script.pauseValue && !helicopter_script.crashedHelicopter;
			}
		}
	}
	/// <summary>
	/// Waits 0.1 seconds and then returns the view to third person by the same object and flag
	/// changes used when leaving FLIR, without the volume, distance or calibration steps.
	/// </summary>
	public virtual IEnumerator Wait()
	{
		yield return new UnityEngine.WaitForSeconds(0.1f);
		this.FlirCamera.active = false;
		this.ThirdPersonCamera.active = true;
		this.ThirdPersonCamera.camera.enabled = true;
		Flir_script.inThird = true;
		Flir_script.inFlir = false;
		Flir_script.inCockpit = false;
		yield return null;
	}
	public virtual void Main()
	{
	}
}
