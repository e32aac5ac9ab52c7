/*
 * Shows a tutorial note two seconds after the accelerometer note is gone and hides it about seven
 * seconds after it appears. It then sets the static tilt_note_gone flag, which tilt_note_side
 * checks before showing its own note.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class tilt_note : MonoBehaviour
{
	public Texture2D tilt_note_texture;
	public bool tilt_note_show;
	[System.NonSerialized]
	public static bool tilt_note_gone;

	public virtual void  Awake (){
		
		GetComponent<GUITexture>().enabled=false;
		tilt_note_show=false;
		tilt_note_gone=false;
	}

	public virtual void  Update (){
		
		// Outside the tutorial, the note is hidden on every frame.
		if(Tutorial.tutorialOn)
		{
			if(accelerometer_note.accel_note_gone)
			{
				// Started on every frame while the condition holds; once tilt_note_show is true,
				// new Delay calls end at once.
				StartCoroutine(Delay());
				if(tilt_note_show)
					StartCoroutine(TiltNoteTurnOff());
			}
		}
		else
			GetComponent<GUITexture>().enabled=false;
	}

	public virtual System.Collections.IEnumerator  Delay (){
		
		if(!tilt_note_show)
		{
			yield return new WaitForSeconds(2);
			GetComponent<GUITexture>().enabled=true;
			GetComponent<GUITexture>().texture=tilt_note_texture;
			yield return null;
			tilt_note_show=true;
		}
	}

	public virtual System.Collections.IEnumerator  TiltNoteTurnOff (){
		
		yield return new WaitForSeconds(7);
		GetComponent<GUITexture>().enabled=false;
		yield return null;
		tilt_note_gone=true;
	}

	public virtual void  Main (){
	}
}
