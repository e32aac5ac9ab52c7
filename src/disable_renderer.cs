/*
 * Every frame, deactivates the packa object while Pause_script.pauseValue is set and reactivates
 * it otherwise.
 */
using System;
using UnityEngine;

[System.Serializable]
public class disable_renderer : MonoBehaviour
{
	
	public GameObject packa;

	public disable_renderer()
	{
	}
	
	public virtual void  Update()
	{
	if(Pause_script.pauseValue)
	{
		packa.active = false;
		
	}
	else
	{
		packa.active = true;
		
	}
	
	}
}
