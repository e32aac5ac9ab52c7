/*
 * Cockpit HUD marker. While the view is the cockpit and the helicopter has not crashed, it is
 * shown in the HUD colour (1 green, 2 red, 3 yellow) and rolled to match the player helicopter's z
 * rotation. Otherwise it is hidden.
 */
using System;
using UnityEngine;

[System.Serializable]
public class fpm : MonoBehaviour
{
	
	
	
	public GameObject player;
	
    public fpm()
	{
	}
	
	public virtual void  Awake()
	{
		
		helicopter_script.crashedHelicopter = false;
		
		GetComponent<Renderer>().enabled = true;
		
		// The player is found by name once, and Update reads its rotation every frame in cockpit
		// view.
		player = GameObject.Find("player_Helicopter");
	}
	
	// Update is called once per frame
     public virtual void  Update()
    {
		
		
		if(Flir_script.inCockpit)
		{
			if(helicopter_script.crashedHelicopter == false)
			{
		
			
			GetComponent<Renderer>().enabled = true;
			
			
			
			// Any hudColor other than 1, 2 or 3 leaves the material's last colour in place.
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
			
				Vector3 eulerAngles = transform.eulerAngles;
				eulerAngles.z = player.transform.eulerAngles.z * 1;
				transform.eulerAngles = eulerAngles;
			
			}
			else
			{
				GetComponent<Renderer>().enabled = false;
			}
		
		}
		else
		{
			
			GetComponent<Renderer>().enabled = false;
			
		}
		
		
    }
	
}
