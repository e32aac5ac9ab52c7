/*
 * Shows a second tutorial note three seconds after tilt_note reports its note gone and hides it
 * about seven seconds after it appears. It then sets tilt_side_note_gone.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class tilt_note_side : MonoBehaviour
{
	public Texture2D tilt_side_note;
	public bool tilt_side_note_show;
	[System.NonSerialized]
	public static bool tilt_side_note_gone;

	/// <summary>
	/// The static flag is reset here for each scene, because otherwise it would keep its value from
	/// an earlier run of the tutorial.
	/// </summary>
	public virtual void  Awake (){
		
		GetComponent<GUITexture>().enabled=false;
		tilt_side_note_show=false;
		tilt_side_note_gone=false;
	}

	public virtual void  Update (){
		if(Tutorial.tutorialOn)
		{
			if(tilt_note.tilt_note_gone)
			{
				StartCoroutine(Delay());
				if(tilt_side_note_show)
					StartCoroutine(TiltSideNoteTurnOff());
			}
		}
		else
			GetComponent<GUITexture>().enabled=false;

	}

	public virtual System.Collections.IEnumerator  Delay (){
		if(!tilt_side_note_show)
		{
			yield return new WaitForSeconds(3);
			GetComponent<GUITexture>().enabled=true;
			GetComponent<GUITexture>().texture=tilt_side_note;
			// The shown flag is set one frame after the texture appears, so the turn-off timer is
			// only started by a later Update.
			yield return null;
			tilt_side_note_show=true;
		}
	}

	public virtual System.Collections.IEnumerator  TiltSideNoteTurnOff (){
		
		yield return new WaitForSeconds(7);
		GetComponent<GUITexture>().enabled=false;
		yield return null;
		tilt_side_note_gone=true;
	}

	public virtual void  Main (){
	}
}
