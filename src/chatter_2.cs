/*
 * Starts this object's audio source after a delay equal to audio1's clip length.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class chatter_2 : MonoBehaviour
{
	public	AudioSource  audio1;
	
    public chatter_2()
	{
	}
	
	public virtual IEnumerator  Start()
	{
		yield return new WaitForSeconds(audio1.clip.length);
		GetComponent<AudioSource>().Play();
	}
}
