/*
 * Drives the cockpit readouts. At start it sets anti-aliasing and a retina flag from the device.
 * Each frame it casts a ray down from the player for ground distance, derives a fuel ratio from
 * the shared Fuel values and spawns the bingo warning once. It also publishes rotor RPM, altitude
 * and speed through static integers for other scripts to read. Which branches run depends on
 * static flags owned elsewhere: the airshow level, the crash flag, pause, game over and the FLIR
 * view state.
 */
using UnityEngine;

public class Dashboard_Gauges_Script : MonoBehaviour {
	
	
	public GUISkin myGUIskin;
	public GUISkin cockpitSkin;
	public GUISkin cockpitSkinRED;
	public GUISkin flirSkin;
	
	/// <summary>
	/// Set in Awake from the level name; when true, altitude and speed stop being refreshed.
	/// </summary>
	public static bool Airshow;
	
	public float rpmFloat;
	public static int rpmInt;
	
	public GameObject player_gameobject;
	
	public GameObject kulomet;
	public GameObject bingo_prefab;
	/// <summary>
	/// Guards the bingo spawn so it happens once; Awake clears it on each load.
	/// </summary>
	public static bool bingo;
	
	float helicopter_throttle;

	
	public bool gaugesOn;
	public GameObject gaugesPrefab;
	public static RaycastHit groundHit;
	
	
	
	public float fX;
	public float fXz;
	public float fY;
	public static float fYz;
	
	public static int vyskaInt;
	
	public static int rychlostInt;

	public bool retina;
	
	void Start(){
		
		if (iPhoneSettings.generation == iPhoneGeneration.iPad1Gen || iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S)
		{
			QualitySettings.antiAliasing = 0;
		}
		
		else if(iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen || Screen.width == 1024 ||
		        iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136)  
		{
			
			QualitySettings.antiAliasing = 2;
		}
		
		else{
			QualitySettings.antiAliasing = 0;
			
		}
		
		//retina display
		if(Screen.width > 2000)
			retina = true;
		else
			retina = false;
	}
	
	void Awake () {
		
		gaugesOn = true;
		useGUILayout = false;

		bingo = false;
		
		if(Application.loadedLevelName == "Airshow" || Application.loadedLevelName == "LO_Airshow")
			Airshow = true;
		
		else
			Airshow = false;
		
		if(GUI_rotor.simLevel == true){
			helicopter_throttle = helicopter_script.rotor_Velocity;

		}
		
		
	}
	
	
	
	void Update () {
		
		
		
		// The ray starts one unit below the player and points straight down; its distance feeds
		// vyskaInt.
		Physics.Raycast(player_gameobject.transform.position - Vector3.up, -Vector3.up, out groundHit);
		
		
		
		
		fY = Fuel.timerGui;
		fX = Fuel.Fuel_quantity/100;
		
		
		fXz = 1;
		// Fuel ratio: with timerGui 40 and Fuel_quantity 200, fX is 2 and fYz is 20, one of the
		// only two exact values that trigger the warning below.
		fYz = fY * fXz / fX;
		
		
		if (fYz == 20 || fYz == 10)
		{
			if (bingo == false){
				Instantiate(bingo_prefab);
				bingo = true;
			}

		}

		
		useGUILayout = false;
		
		if(GUI_rotor.simLevel == true)
			helicopter_throttle = helicopter_script.rotor_Velocity;
		
		
		if(GUI_rotor.simLevel == true)
		{
			// Rotor velocity is scaled by 100 and rounded, so 0.934 shows as 93.
			rpmFloat = helicopter_script.rotor_Velocity*100;
			rpmInt = Mathf.RoundToInt(rpmFloat);
		}
		

			
			
		if(!Airshow)
		{
		
			if(!helicopter_script.crashedHelicopter)
			{
				
				
				
				if(Resolution_script.lowRes == true){
					
					if(!Pause_script.pauseValue && !helicopter_script.crashedHelicopter && !GUI_GameOver.gameOver
				   		 && !Flir_script.inFlir && Flir_script.inThird == true)
								{
									if(Screen.width > 1000)
									{
										fY =  Fuel.timerGui;
										fX =  Fuel.Fuel_quantity/100;
										
										
										fXz = 1;
									}
										
									else
									{
										fY =  Fuel.timerGui;
										fX =  Fuel.Fuel_quantity/100;

										
										fXz = 1;
									}
									
									fYz = fY * fXz / fX;
								
								}
					
				}
						
				
				else if(!Pause_script.pauseValue && !helicopter_script.crashedHelicopter && !GUI_GameOver.gameOver 
				   && !Flir_script.inFlir)
				{
					
					if(Flir_script.inThird == true)
						if(retina == true)
					{
						fY =  Fuel.timerGui;
						fX =  Fuel.Fuel_quantity/100;
						
						fXz = 1;
						fYz = fY * fXz / fX;
						
					}
					else
					{
						fY =  Fuel.timerGui;
						fX =  Fuel.Fuel_quantity/100;
						
						fXz = 1;
						fYz = fY * fXz / fX;
					}
					
					
				}
				
			}


		
		// Both readouts update only outside the airshow level; a ground distance of 10 gives 33,
		// and a speed of 12.4 gives 37.
		vyskaInt = (int)Mathf.Round(groundHit.distance * 3.281f);
		rychlostInt = (int)Mathf.Round(player_gameobject.rigidbody.velocity.magnitude * 3f);
		
		}
		
	}
}
