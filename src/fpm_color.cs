using System;
using UnityEngine;

[System.Serializable]
public class fpm_color : MonoBehaviour
{
    public fpm_color()
	{
	}
	
	public virtual void  Awake()
	{
		
		GetComponent<Renderer>().enabled = true;
		
	}
	
	// Update is called once per frame
     public virtual void  Update()
    {
		bool flag_Value_0 = (bool)true;
		
		if(helicopter_script.crashedHelicopter == flag_Value_0)
		{
			GetComponent<Renderer>().enabled = false;
		}
		
		if(Flir_script.inCockpit == flag_Value_0)
		{
			if(HUD_color.hudColor == 1)
			{
				GetComponent<Renderer>().material.color = Color.green;
			}
			if(HUD_color.hudColor == 2)
			{
				GetComponent<Renderer>().material.color = Color.red;
			}
			if(HUD_color.hudColor == 3)
			{
				GetComponent<Renderer>().material.color = Color.yellow;
			}
		}
		
    }
	
}
