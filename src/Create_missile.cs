/*
 * A helfire missile button driven by static state. Awake sets the missile count from the stored
 * vehicle and records it in default_amount. Start sizes the button for the screen. Each unpaused
 * frame, Update shows the button greyed out until target_helfires.locked is set; after that, a new
 * touch on it spends a missile and spawns the projectile at the player helicopter, but only while
 * justFired is false.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Create_missile : MonoBehaviour
{
	public GameObject projectile;

	public Texture2D helfireBtn;

	public Texture2D helfireBtn_gray;

	public Texture2D helfireBtn_none;

	[NonSerialized]
	public static int helfire_number;

	public GameObject playerHelicopter;

	public Vector3 position;

	[NonSerialized]
	public static bool justFired;

	public GUISkin cockpitSkin;

	[NonSerialized]
	public static int default_amount;

	public Create_missile()
	{
	}

	public virtual void Start()
	{
		Rect inset;
		// Each width gets an absolute size: over 2000 gets 186x128; exactly 1136 is shifted to
		// (-19, 12) and gets 110x75; exactly 960 gets 110x75; and every other width gets 93x64.
		if (Screen.width > 2000)
		{
			inset = base.guiTexture.pixelInset;
			inset.width = 186f;
			base.guiTexture.pixelInset = inset;
			inset = base.guiTexture.pixelInset;
			inset.height = 128f;
			base.guiTexture.pixelInset = inset;
		}
		else if (Screen.width == 1136)
		{
			inset = base.guiTexture.pixelInset;
			inset.x = -19f;
			base.guiTexture.pixelInset = inset;
			inset = base.guiTexture.pixelInset;
			inset.y = 12f;
			base.guiTexture.pixelInset = inset;
			inset = base.guiTexture.pixelInset;
			inset.width = 110f;
			base.guiTexture.pixelInset = inset;
			inset = base.guiTexture.pixelInset;
			inset.height = 75f;
			base.guiTexture.pixelInset = inset;
		}
		else if (Screen.width == 960)
		{
			inset = base.guiTexture.pixelInset;
			inset.width = 110f;
			base.guiTexture.pixelInset = inset;
			inset = base.guiTexture.pixelInset;
			inset.height = 75f;
			base.guiTexture.pixelInset = inset;
		}
		else
		{
			inset = base.guiTexture.pixelInset;
			inset.width = 93f;
			base.guiTexture.pixelInset = inset;
			inset = base.guiTexture.pixelInset;
			inset.height = 64f;
			base.guiTexture.pixelInset = inset;
		}
	}

	public virtual void Awake()
	{
		// Missile count by the stored vehicle: ka50 gets 12, mi24 gets 4, and apache or any other
		// value gets 8.
		if (PlayerPrefs.GetString("vehicle") != "apache")
		{
			if (PlayerPrefs.GetString("vehicle") != "mi24")
			{
				if (PlayerPrefs.GetString("vehicle") == "ka50")
				{
					Create_missile.helfire_number = 12;
				}
				else
				{
					Create_missile.helfire_number = 8;
				}
			}
			else
			{
				Create_missile.helfire_number = 4;
			}
		}
		else
		{
			Create_missile.helfire_number = 8;
		}
		Create_missile.default_amount = Create_missile.helfire_number;
		// Firing reads this object's transform, so an active object with exactly this name must
		// exist when Awake runs.
		this.playerHelicopter = GameObject.Find("player_Helicopter");
		Create_missile.justFired = false;
		base.guiTexture.texture = helfireBtn_none;
		base.guiTexture.enabled = true;
	}

	/// <summary>
	/// After 1.5 seconds of scaled time this sets justFired to true, which blocks further shots; it
	/// runs only if started as a coroutine.
	/// </summary>
	public virtual System.Collections.IEnumerator JustFiredHelfire()
	{
        yield return new WaitForSeconds(1.5f);
		Create_missile.justFired = true;
        yield return null;
    }

	public virtual void Update()
	{
		// While paused the button is hidden. Otherwise it is re-enabled every frame, with the
		// texture showing whether a lock exists.
		if (!Pause_script.pauseValue)
		{
			if (!target_helfires.locked)
			{
				base.guiTexture.enabled = true;
				base.guiTexture.texture = helfireBtn_none;
			}
			else
			{
				base.guiTexture.enabled = true;
				base.guiTexture.texture = helfireBtn;
				if (Create_missile.helfire_number > 0)
				{
					int first = 0;
					Touch[] touchArray = Input.touches;
					int touchCount = touchArray.Length;
					// Every touch is scanned, but justFired stops all later hits, so several
					// touches in one frame fire at most one missile.
					for (int i = first; i < touchCount; i++)
					{
						if (touchArray[i].phase == TouchPhase.Began && base.guiTexture.HitTest(touchArray[i].position))
						{
							this.position = new Vector3(1f, -5f, 15.5f);
							// The decrement is separate from the target check. With justFired
							// false, a hit costs one missile even when mytargets is empty; for
							// example, 8 becomes 7 with no projectile spawned.
							if (!Create_missile.justFired)
							{
								Create_missile.helfire_number--;
							}
							if (target_helfires.mytargets.Length > 0 && !Create_missile.justFired)
							{
								// The projectile copies the helicopter's current position and
								// rotation. This class never clears justFired after Awake, so
								// later taps neither fire nor spend missiles.
								UnityEngine.Object.Instantiate(projectile, this.playerHelicopter.transform.position, this.playerHelicopter.transform.rotation);
								base.audio.Play();
								Create_missile.justFired = true;
							}
						}
					}
				}
			}
			return;
		}
		// Only reached while paused, because the unpaused branch returns first.
		base.guiTexture.enabled = false;
	}
}
