/*
 * Records in the static water_land flag whether the player helicopter has entered this trigger; it
 * starts as true when the "land_on_water" preference is nonzero.
 */
using System;
using UnityEngine;
using U3DXT.iOS.GameKit;

[System.Serializable]
public class collider_reka : MonoBehaviour
{
	
	public	GameObject player_Helicopter;
	public	GameKitXT csScript;
	[System.NonSerialized]
	public static bool water_land;
	
	public	 GameObject	 achievement_audio ;
	public collider_reka()
	{
	}
	
	public void Awake()
	{
		if(PlayerPrefs.GetInt("land_on_water") == 0)
		{
			water_land = false;
			// achievement_audio is looked up only when the preference is missing or zero.
			achievement_audio = GameObject.Find("_Achievements") as GameObject;
		}
		else
		{
			water_land = true;
		}
	}
	
	public void OnTriggerEnter(Collider other)
	{
		if(other.gameObject == player_Helicopter )
		{
			
			if(!water_land)
			{
				water_land = true;
			}
			
			
		}
	}
}
