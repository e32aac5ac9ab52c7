/*
 * Plays two radio chatter clips in a fixed order and mutes them while Flir_script.inThird is set.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class chatter_1 : MonoBehaviour
{
	
	[System.NonSerialized]
	public static bool play_audio2;
	
	public	AudioClip  clip1;
	public	AudioClip  clip2;
	
	public chatter_1()
	{
	}
	
	public virtual IEnumerator Start()
	{
		// The wait is clip1's length plus 180 s; clip2 then plays, and after clip2's length plus
		// 360 s clip1 plays once, and the coroutine ends without repeating.
		yield return new WaitForSeconds(clip1.length+180);
		
		this.GetComponent<AudioSource>().clip = clip2;
		this.GetComponent<AudioSource>().Play();
		
		yield return null ;
		
		yield return new WaitForSeconds(clip2.length+360);
		
		this.GetComponent<AudioSource>().clip = clip1;
		this.GetComponent<AudioSource>().Play();
		
		yield return null ;
	}
	
	public virtual void  Update()
	{	
		if(Flir_script.inThird)
		{
			// The volume is reassigned every frame, so any other change to this source's volume is
			// overwritten.
			this.GetComponent<AudioSource>().volume = 0;	
		}
		else
		{
			this.GetComponent<AudioSource>().volume = 0.252f;	
		}
	}
}
