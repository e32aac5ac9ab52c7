/*
 * Tutorial note that follows the map note: once Map_note.map_note_gone is set during the tutorial,
 * it shows the abs texture after three seconds, hides it seven seconds later and then sets
 * cockpit_note_gone.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class cockpit_note : MonoBehaviour
{
	public	 Texture2D	 abs ;
	
	public bool cockpit_note_show;
	[System.NonSerialized]
	public static bool cockpit_note_gone;
	
	public cockpit_note()
	{
	}
	
	public virtual void  Awake()
	{
		base.GetComponent<GUITexture>().enabled = false;
		cockpit_note_show = false;
		// cockpit_note_gone is static, so each new instance resets it in Awake.
		cockpit_note_gone = false;
	}
	
	  // Update is called once per frame
    public virtual void  Update()
    {
	if(Tutorial.tutorialOn)
	{
		
		if(Map_note.map_note_gone)
		{
			StartCoroutine("Delay");
			
			
			if(cockpit_note_show)
			{
				StartCoroutine("cockpitNoteTurnOff");
				
			}
			
		}
		
	
	}
	else
	{
		base.GetComponent<GUITexture>().enabled = false;
		
	}
	}
	
	
	/// <summary>
	/// Delay does nothing once cockpit_note_show is true; Update starts it every frame while
	/// map_note_gone holds, and only after the flag is set does the seven-second turn-off coroutine
	/// begin.
	/// </summary>
	public virtual IEnumerator Delay()
	{
		
		if(!cockpit_note_show)
		{
			yield return new WaitForSeconds(3);
			base.GetComponent<GUITexture>().enabled = true;
			base.guiTexture.texture = abs;
			
			yield return null;
			
			cockpit_note_show = true;
			
		
		}		
		
	}
	
	public virtual IEnumerator cockpitNoteTurnOff()
	{
		
		yield return new WaitForSeconds(7);
		base.GetComponent<GUITexture>().enabled = false;
		
		yield return null;
		cockpit_note_gone = true;
	
	}
}
