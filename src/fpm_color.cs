/*
 * Hides its renderer once the helicopter has crashed and, in cockpit view, sets the material to
 * the HUD colour (1 green, 2 red, 3 yellow).
 */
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
		// Only Awake makes the renderer visible, so after a crash it stays hidden while colours
		// are still updated.
		if(helicopter_script.crashedHelicopter)
		{
			GetComponent<Renderer>().enabled = false;
		}
		
		if(Flir_script.inCockpit)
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
