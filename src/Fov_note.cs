/*
 * Shows a field-of-view hint texture once the player has left third person and
 * Target_note.target_note_gone is set, then hides it and raises fov_note_gone. Update starts
 * Delay, which waits 2 seconds before showing the note and marking it shown. Once the note is
 * shown, Update also starts FovNoteTurnOff, which hides it after 7 seconds.
 */
using System;
using System.Collections;

[Serializable]
public class Fov_note : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture2D fov_note;
	public bool fov_note_show;
	[NonSerialized]
	public static bool fov_note_gone;
	public Fov_note()
	{
	}
	public virtual void Awake()
	{
		base.guiTexture.enabled = false;
		this.fov_note_show = false;
		Fov_note.fov_note_gone = false;
	}
	public virtual void Update()
	{
		// While this condition holds, Update starts a new Delay every frame. Each Delay checks
		// fov_note_show only when it begins, so several can be waiting at once.
		if (!Flir_script.inThird)
		{
			if (Target_note.target_note_gone)
			{
				this.StartCoroutine(this.Delay());
				if (this.fov_note_show)
				{
					this.StartCoroutine(this.FovNoteTurnOff());
				}
			}
		}
		else
		{
			// Returning to third person hides the note, though coroutines already waiting can
			// still show or hide it later.
			base.guiTexture.enabled = false;
		}
	}
	public virtual IEnumerator Delay()
	{
		if (!this.fov_note_show)
		{
			yield return new UnityEngine.WaitForSeconds(2);
			base.guiTexture.enabled = true;
			this.guiTexture.texture = this.fov_note;
			yield return null;
			this.fov_note_show = true;
		}
	}
	public virtual IEnumerator FovNoteTurnOff()
	{
		yield return new UnityEngine.WaitForSeconds(7);
		base.guiTexture.enabled = false;
		yield return null;
		Fov_note.fov_note_gone = true;
	}
	public virtual void Main()
	{
	}
}
