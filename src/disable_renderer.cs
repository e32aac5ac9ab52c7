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
	bool flag_Value_0 = (bool)true;
	
	if(Pause_script.pauseValue == flag_Value_0)
	{
		packa.active = false;
		
	}
	else
	{
		packa.active = true;
		
	}
	
	}
}
