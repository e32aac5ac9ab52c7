/*
 * Handles target locking for the FLIR and cockpit views through static fields that other scripts
 * read. Each frame, Update casts a ray along the active view's camera direction. With no lock
 * held, it sets cross_active by whether the ray hits an Enemy. When tempLocked is set, it turns
 * that request into a lock if the ray hits an Enemy. Search then stores the hit's transform as
 * targetPos and projects it to screen space. OnGUI draws a marker at that point.
 */
using System;
using UnityEngine;

[Serializable]
public class target_helfires : MonoBehaviour
{
	public Texture aTexture;

	public Texture bTexture;

	public Texture cTexture;

	public Texture dTexture;

	public Camera CockpitCamera;

	public Camera FlirCockpitCamera;

	public Camera FlirCamera;

	private Vector3 screenPos;

	public int yOffset;

	public int xOffset;

	[NonSerialized]
	public static Transform target;

	[NonSerialized]
	public static GameObject[] mytargets;

	/// <summary>
	/// This index is used unchecked into mytargets, so it must stay below the current enemy count.
	/// </summary>
	[NonSerialized]
	public static int curtarget;

	public float camToObjZ;

	public Vector3 horizontalMin;

	public Vector3 horizontalMax;

	[NonSerialized]
	public static bool locked;

	[NonSerialized]
	public static bool lockTapped;

	[NonSerialized]
	public static Transform targetPos;

	[NonSerialized]
	public static bool tempLocked;

	[NonSerialized]
	public static bool cross_active;

	public Transform tempTarget;

	/// <summary>
	/// The last raycast result is shared between Update and Search, and Search reads its collider
	/// even on frames where no new ray hit.
	/// </summary>
	public RaycastHit hit;

	public float range;

	static target_helfires()
	{
	}

	public target_helfires() : base()
	{
		this.range = 100000;
	}

	public virtual void Awake()
	{
		// Turning layout off skips the layout pass, which OnGUI does not need because it only
		// calls GUI.DrawTexture.
		this.useGUILayout = false;
		guiTexture.enabled = false;
		target_helfires.mytargets = GameObject.FindGameObjectsWithTag("Enemy");
		target_helfires.locked = false;
		target_helfires.lockTapped = false;
	}

	public virtual void Update()
	{
		if (Flir_script.inFlir)
		{
			target_helfires.mytargets = GameObject.FindGameObjectsWithTag("Enemy");
			if (target_helfires.mytargets.Length > 0)
			{
				target_helfires.target = target_helfires.mytargets[target_helfires.curtarget].transform;
			}
			// The crosshair flag is updated only while no lock is pending or held. If the ray hits
			// nothing, cross_active keeps its previous value.
			if (!target_helfires.tempLocked && !target_helfires.locked && Physics.Raycast(this.FlirCamera.transform.position, this.FlirCamera.transform.forward, out this.hit) && this.hit.collider.gameObject != null)
			{
				if (this.hit.collider.gameObject.CompareTag("Enemy"))
				{
					target_helfires.cross_active = true;
				}
				else
				{
					target_helfires.cross_active = false;
				}
			}
			// A pending lock is settled within one frame. A hit on an Enemy sets locked. A hit on
			// anything else clears both flags and returns. No hit just clears tempLocked.
			if (target_helfires.tempLocked && !target_helfires.locked)
			{
				if (Physics.Raycast(this.FlirCamera.transform.position, this.FlirCamera.transform.forward, out this.hit) && this.hit.collider.gameObject != null)
				{
					if (this.hit.collider.gameObject.CompareTag("Enemy"))
					{
						if (!target_helfires.locked)
						{
							target_helfires.locked = true;
						}
					}
					else
					{
						target_helfires.locked = false;
						target_helfires.tempLocked = false;
						// Returning here also skips the cockpit block and Search for this frame.
						return;
					}
				}
				target_helfires.tempLocked = false;
			}
		}
		// This is a separate if rather than an else, so when both view flags are true the cockpit
		// ray runs too and overwrites hit.
		if (Flir_script.inCockpit)
		{
			target_helfires.mytargets = GameObject.FindGameObjectsWithTag("Enemy");
			if (target_helfires.mytargets.Length > 0)
			{
				target_helfires.target = target_helfires.mytargets[target_helfires.curtarget].transform;
			}
			if (!target_helfires.tempLocked && !target_helfires.locked && Physics.Raycast(this.FlirCockpitCamera.transform.position, this.FlirCockpitCamera.transform.forward, out this.hit) && this.hit.collider.gameObject != null)
			{
				if (this.hit.collider.gameObject.CompareTag("Enemy"))
				{
					target_helfires.cross_active = true;
				}
				else
				{
					target_helfires.cross_active = false;
				}
			}
			if (target_helfires.tempLocked && !target_helfires.locked)
			{
				if (Physics.Raycast(this.FlirCockpitCamera.transform.position, this.FlirCockpitCamera.transform.forward, out this.hit) && this.hit.collider.gameObject != null)
				{
					if (this.hit.collider.gameObject.CompareTag("Enemy"))
					{
						if (!target_helfires.locked)
						{
							target_helfires.locked = true;
						}
					}
					else
					{
						target_helfires.locked = false;
						target_helfires.tempLocked = false;
						return;
					}
				}
				target_helfires.tempLocked = false;
			}
		}
		this.Search();
	}

	public virtual void OnGUI()
	{
		// Only the cockpit branch also hides the marker while the game is paused.
		if (Flir_script.inCockpit && !Map_script.showMap && !Pause_script.pauseValue && target_helfires.locked)
		{
			// A z of zero or less means the target is behind the camera. An x or y of zero or less
			// means it is at or past the left or bottom edge.
			if (!(this.screenPos.x <= 0) && !(this.screenPos.y <= 0) && !(this.screenPos.z <= 0))
			{
				if (HUD_color.hudColor == 1)
				{
					if (Resolution_script.lowRes)
					{
						// GUI space measures y downward, so it is flipped from the screen value.
						// With a screen height of 640, screenPos.y of 200 and yOffset of 0, the
						// marker's top is at 440. Low resolution halves the marker to 15 pixels.
						GUI.DrawTexture(new Rect(this.screenPos.x + this.xOffset, Screen.height - this.screenPos.y - this.yOffset, 15, 15), this.aTexture, ScaleMode.ScaleToFit, true, 0);
					}
					else
					{
						GUI.DrawTexture(new Rect(this.screenPos.x + this.xOffset, Screen.height - this.screenPos.y - this.yOffset, 30, 30), this.aTexture, ScaleMode.ScaleToFit, true, 0);
					}
				}
				else if (HUD_color.hudColor != 1)
				{
					if (Resolution_script.lowRes)
					{
						GUI.DrawTexture(new Rect(this.screenPos.x + this.xOffset, Screen.height - this.screenPos.y - this.yOffset, 15, 15), this.bTexture, ScaleMode.ScaleToFit, true, 0);
					}
					else
					{
						GUI.DrawTexture(new Rect(this.screenPos.x + this.xOffset, Screen.height - this.screenPos.y - this.yOffset, 30, 30), this.bTexture, ScaleMode.ScaleToFit, true, 0);
					}
				}
			}
		}
		else if (Flir_script.inFlir && !Map_script.showMap && target_helfires.locked && !(this.screenPos.x <= 0) && !(this.screenPos.y <= 0) && !(this.screenPos.z <= 0))
		{
			// In FLIR both HUD colours draw cTexture; only the low-resolution setting changes the
			// size, 25 against 50.
			if (HUD_color.hudColor == 1)
			{
				if (Resolution_script.lowRes)
				{
					GUI.DrawTexture(new Rect(this.screenPos.x + this.xOffset, Screen.height - this.screenPos.y - this.yOffset, 25, 25), this.cTexture, ScaleMode.ScaleToFit, true, 0);
				}
				else
				{
					GUI.DrawTexture(new Rect(this.screenPos.x + this.xOffset, Screen.height - this.screenPos.y - this.yOffset, 50, 50), this.cTexture, ScaleMode.ScaleToFit, true, 0);
				}
			}
			else if (Resolution_script.lowRes)
			{
				GUI.DrawTexture(new Rect(this.screenPos.x + this.xOffset, Screen.height - this.screenPos.y - this.yOffset, 25, 25), this.cTexture, ScaleMode.ScaleToFit, true, 0);
			}
			else
			{
				GUI.DrawTexture(new Rect(this.screenPos.x + this.xOffset, Screen.height - this.screenPos.y - this.yOffset, 50, 50), this.cTexture, ScaleMode.ScaleToFit, true, 0);
			}
		}
	}

	public virtual void Search()
	{
		// When nothing is locked, screenPos keeps its last value, but OnGUI draws nothing because
		// it also requires locked.
		if (!target_helfires.locked)
		{
			guiTexture.enabled = false;
			return;
		}
		guiTexture.enabled = true;
		// targetPos changes only when the stored hit is an Enemy, so a hit on anything else keeps
		// the previous target.
		if (this.hit.collider.gameObject.CompareTag("Enemy"))
		{
			target_helfires.targetPos = this.hit.collider.gameObject.transform;
		}
		if (Flir_script.inFlir)
		{
			this.screenPos = this.FlirCamera.WorldToScreenPoint(target_helfires.targetPos.position);
		}
		// In the cockpit view the ray is cast from FlirCockpitCamera, but the target is projected
		// through CockpitCamera.
		if (Flir_script.inCockpit)
		{
			this.screenPos = this.CockpitCamera.WorldToScreenPoint(target_helfires.targetPos.position);
		}
	}
}
