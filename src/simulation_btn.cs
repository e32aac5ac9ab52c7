/*
 * A GUITexture button that, when clicked, plays its sound, sets flySimulation and
 * UnibillDemo.game_started, and stores a mission number in Mission1.mission. In the missions scene
 * the number comes from SwipeControl_mission.currentValue; in any other scene a click sets 1.
 * Start resizes the button for a few screen widths, and Awake resets the shared game and audio
 * state on load.
 */
using UnityEngine;

public class simulation_btn : MonoBehaviour {
	public Texture2D simulation;
	public Texture2D simulation_tapped;
	public static bool flySimulation;
	public static bool ready;

	public bool missions;


	public void Start()
	{
		float width;
		float height;
		Rect inset;
		
		width = guiTexture.pixelInset.width;
		height = guiTexture.pixelInset.height;
		
		// Only these exact widths resize: 1920 gives 300x150, 1280 and 1440 give 200x100, 1024
		// gives 150x100. Any other width keeps the size set in the scene.
		if (Screen.width == 1920)
		{
			// pixelInset returns a copy of a Rect struct, so each change is made on a local and
			// assigned back.
			inset = guiTexture.pixelInset;
			inset.width = 300;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 150;
			guiTexture.pixelInset = inset;
		}
		else if (Screen.width == 1280)
		{
			inset = guiTexture.pixelInset;
			inset.width = 200;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 100;
			guiTexture.pixelInset = inset;
		}
		else if (Screen.width == 1440)
		{
			inset = guiTexture.pixelInset;
			inset.width = 200;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 100;
			guiTexture.pixelInset = inset;
		}
		else if (Screen.width == 1024)
		{
			inset = guiTexture.pixelInset;
			inset.width = 150;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 100;
			guiTexture.pixelInset = inset;
		}
	}
	void Awake(){

		guiTexture.enabled = true;
		guiTexture.texture = simulation;

		// Statics keep their values across scene loads, so they are reset here before any click.
		flySimulation = false;
		UnibillDemo.game_started = false;

		AudioListener.pause = false;
		AudioListener.volume = 1.0f;
		Mission1.mission = 1;

		// Fixes which branch a click takes for the rest of this scene.
		if (Application.loadedLevelName == "missions"  || Application.loadedLevelName == "missions")
		missions = true;
		else
			missions = false;
	}
	
	void Update () {

		// Applied again each frame, so any other change to enabled or texture is overridden on the
		// next Update.
		guiTexture.enabled = true;
		
		guiTexture.texture = simulation;
		// This click test guards the whole missions/else block, so neither branch runs without a
		// press inside the texture.
		if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
		if (missions) {
			// Values 0 to 9 map to 10 plus the value (3 gives 13), 10 maps to 110, and any other
			// value ignores the click.
			if(SwipeControl_mission.currentValue == 0){
				audio.Play ();
				flySimulation = true;
				Mission1.mission=10;
				UnibillDemo.game_started = true;
				
			}
			else if(SwipeControl_mission.currentValue == 1){
				audio.Play ();
				flySimulation = true;
				Mission1.mission=11;
				UnibillDemo.game_started = true;
				
			}
			else if(SwipeControl_mission.currentValue == 2){
				audio.Play ();
				flySimulation = true;
				Mission1.mission=12;
				UnibillDemo.game_started = true;
				
			}
			else if(SwipeControl_mission.currentValue == 3){
				audio.Play ();
				flySimulation = true;
				Mission1.mission=13;
				UnibillDemo.game_started = true;
				
			}
			else if(SwipeControl_mission.currentValue == 4){
				audio.Play ();
				flySimulation = true;
				Mission1.mission=14;
				UnibillDemo.game_started = true;
				
			}
			else if(SwipeControl_mission.currentValue == 5){
				audio.Play ();
				flySimulation = true;
				Mission1.mission=15;
				UnibillDemo.game_started = true;
				
			}
			else if(SwipeControl_mission.currentValue == 6){
				audio.Play ();
				flySimulation = true;
				Mission1.mission=16;
				UnibillDemo.game_started = true;
				
			}
			else if(SwipeControl_mission.currentValue == 7){
				audio.Play ();
				flySimulation = true;
				Mission1.mission=17;
				UnibillDemo.game_started = true;
				
			}
			else if(SwipeControl_mission.currentValue == 8){
				audio.Play ();
				flySimulation = true;
				Mission1.mission=18;
				UnibillDemo.game_started = true;
				
			}
			else if(SwipeControl_mission.currentValue == 9){
				audio.Play ();
				flySimulation = true;
				Mission1.mission=19;
				UnibillDemo.game_started = true;
				
			}
			else if(SwipeControl_mission.currentValue == 10){
				audio.Play ();
				flySimulation = true;
				Mission1.mission=110;
				UnibillDemo.game_started = true;
				
			}
		}
		else
		{
			audio.Play ();
			flySimulation = true;
			// Outside the missions scene, every click selects mission 1.
			Mission1.mission=1;
			UnibillDemo.game_started = true;
		}
	}	
}
