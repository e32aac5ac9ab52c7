/*
 * Projects the current mission waypoint from world space onto the screen each frame and draws a
 * 30-pixel marker there in the HUD color. Start maps the loaded scene name to a static mission
 * number, and Awake resets the static progress flags. Update picks which target Transform to
 * follow from missionNr, waypoint_nr and the matching reached flag, and stores its screen
 * position. OnGUI reads that stored position to tint this object's material and draw the marker.
 * The waypoint flags and counter are public statics, so other code advances the route by setting
 * waypointN_reached together with waypoint_nr; this class only resets them.
 */
using UnityEngine;

[System.Serializable]
public class target_waypoint : MonoBehaviour
{
	/// <summary>
	/// First waypoint; used as the fallback target whenever no later stage condition matches in
	/// Update.
	/// </summary>
	public Transform target;
	/// <summary>
	/// Followed once waypoint1_reached is set and waypoint_nr is 2; target3 and target4 follow the
	/// same pattern with the next flag and number.
	/// </summary>
	public Transform target2;
	public Transform target3;
	public Transform target4;
	public Transform target5;
	/// <summary>
	/// Marker for HUD color 1; bTexture is drawn for color 2 and cTexture for every other value,
	/// including 3.
	/// </summary>
	public Texture aTexture;
	public Texture bTexture;
	public Texture cTexture;
	/// <summary>
	/// Projection camera for cockpit view; third-person view projects through Camera.main instead.
	/// </summary>
	public Camera CockpitCamera;
	/// <summary>
	/// Last projected position in pixels, with its origin at the bottom-left and z as the distance
	/// in front of the camera. Update writes it and OnGUI reads it, and it keeps its old value
	/// (zero before the first projection) when no branch in Update runs.
	/// </summary>
	Vector3 screenPos;
	/// <summary>
	/// Pixels subtracted from the flipped y, which lifts the marker above the projected point.
	/// </summary>
	public int yOffset =20;
	public int xOffset =20;
	/// <summary>
	/// These are static, so their values outlive the scene that set them and are shared by every
	/// instance; Awake resets them for each new scene.
	/// </summary>
	[System.NonSerialized]
	public static bool waypoint1_reached = false;
	[System.NonSerialized]
	public static bool waypoint2_reached = false;
	[System.NonSerialized]
	public static bool waypoint3_reached = false;
	[System.NonSerialized]
	public static bool waypoint4_reached = false;
	[System.NonSerialized]
	public static bool waypoint5_reached = false;
	/// <summary>
	/// Current stage, starting at 1; Update only moves to target N+1 when this equals N+1 and
	/// waypointN_reached is true.
	/// </summary>
	[System.NonSerialized]
	public static int waypoint_nr = 1;
	/// <summary>
	/// Set from the scene name in Start; it keeps its previous value (0 on first run) when the
	/// scene matches no listed name, and Update has no block for 11 or higher.
	/// </summary>
	[System.NonSerialized]
	public static int missionNr;

	/// <summary>
	/// Each mission is recognised under two scene names, plain and with an LO_ prefix, and both map
	/// to the same number. Start runs after Awake, so the resets there happen before the mission is
	/// chosen.
	/// </summary>
	public virtual void  Start (){

		if(Application.loadedLevelName=="mission0"||Application.loadedLevelName=="LO_mission0")
		{
			missionNr=0;
			Flir_script.Apache=false;
		}	

		if(Application.loadedLevelName=="mission1"||Application.loadedLevelName=="LO_mission1")
		{
			missionNr=1;
			Flir_script.Apache=false;
		}	

		if(Application.loadedLevelName=="mission2"||Application.loadedLevelName=="LO_mission2")
		{
			missionNr=2;
			Flir_script.Apache=false;
		}	

		if(Application.loadedLevelName=="mission3"||Application.loadedLevelName=="LO_mission3")
		{
			missionNr=3;
			// Mission 3 is the only one that sets Flir_script.Apache to true; missions 0 to 10 set
			// it false.
			Flir_script.Apache=true;
		}

		if(Application.loadedLevelName=="mission4"||Application.loadedLevelName=="LO_mission4")
		{
			missionNr=4;
			Flir_script.Apache=false;
		}	

		if(Application.loadedLevelName=="mission5"||Application.loadedLevelName=="LO_mission5")
		{
			missionNr=5;
			Flir_script.Apache=false;
		}	 

		if(Application.loadedLevelName=="mission6"||Application.loadedLevelName=="LO_mission6")
		{
			missionNr=6;
			Flir_script.Apache=false;
		}	

		if(Application.loadedLevelName=="mission7"||Application.loadedLevelName=="LO_mission7")
		{
			missionNr=7;
			Flir_script.Apache=false;
		}
		if(Application.loadedLevelName=="mission8"||Application.loadedLevelName=="LO_mission8")
		{
			missionNr=8;
			Flir_script.Apache=false;
		}

		if(Application.loadedLevelName=="mission9"||Application.loadedLevelName=="LO_mission9")
		{
			missionNr=9;
			Flir_script.Apache=false;
		}	

		if(Application.loadedLevelName=="mission10"||Application.loadedLevelName=="LO_mission10")
		{
			missionNr=10;
			Flir_script.Apache=false;
		}

		// Mission 11 sets only the number and leaves Flir_script.Apache at whatever value it
		// already had.
		if(Application.loadedLevelName=="mission11"||Application.loadedLevelName=="LO_mission11")
		{
			missionNr=11;
		}	

		// Writes the chosen mission number to the Unity console.
		print ("MISSION "+missionNr);
	}

	/// <summary>
	/// Runs before Start and before any Update, so stage state left over from an earlier scene is
	/// cleared before the marker is first placed.
	/// </summary>
	public virtual void  Awake (){

		// Skips Unity's GUILayout pass for OnGUI; the OnGUI here draws only with explicit Rects,
		// so it needs no layout data.
		useGUILayout=false;
		waypoint1_reached =false;
		waypoint2_reached =false;
		waypoint3_reached =false;
		waypoint4_reached =false;
		waypoint5_reached =false;
		waypoint_nr =1;//waypoint 1 starts

	}

	/// <summary>
	/// Chooses the target by checking stages from 2 upward and then falling back to the first
	/// target. Example: with waypoint2_reached true and waypoint_nr 3 in third person, it projects
	/// target3 through Camera.main. A stage needs both its flag and the matching number, so
	/// waypoint_nr 3 with waypoint2_reached false falls through to the fallback branches.
	/// </summary>
	public virtual void  Update (){
		if(missionNr==0)
		{
			// The last two else-if branches are the fallback. Third person projects target only
			// when waypoint_nr is 1, while cockpit view projects target for any waypoint_nr not
			// caught above; for example, waypoint_nr 5 in cockpit view follows the first target.
			if(waypoint1_reached&&waypoint_nr==2)
			{
				// Third-person view is tested first; if neither view flag is set, this stage
				// writes nothing and screenPos keeps its old value.
				if(Flir_script.inThird)			
					screenPos=Camera.main.WorldToScreenPoint(target2.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target2.transform.position);
			}
			else if (waypoint2_reached&&waypoint_nr==3)
			{
				if(Flir_script.inThird)
					screenPos=Camera.main.WorldToScreenPoint(target3.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target3.transform.position);
			}
			else if (waypoint3_reached&&waypoint_nr==4)
			{
				if(Flir_script.inThird)
					screenPos=Camera.main.WorldToScreenPoint(target4.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target4.transform.position);
			}
			else if (Flir_script.inThird&&waypoint_nr==1)			
				screenPos=Camera.main.WorldToScreenPoint(target.transform.position);	
			else if (Flir_script.inCockpit)
				screenPos=CockpitCamera.WorldToScreenPoint(target.transform.position);
		}

		// Missions 1 to 4, 6, 7, 8 and 10 repeat mission 0's selection exactly.
		if(missionNr==1)
		{
			if(waypoint1_reached&&waypoint_nr==2)
			{
				if(Flir_script.inThird)			
					screenPos=Camera.main.WorldToScreenPoint(target2.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target2.transform.position);
			}
			else if (waypoint2_reached&&waypoint_nr==3)
			{
				if(Flir_script.inThird)
					screenPos=Camera.main.WorldToScreenPoint(target3.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target3.transform.position);
			}
			else if (waypoint3_reached&&waypoint_nr==4)
			{
				if(Flir_script.inThird)
					screenPos=Camera.main.WorldToScreenPoint(target4.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target4.transform.position);
			}
			else if (Flir_script.inThird&&waypoint_nr==1)			
				screenPos=Camera.main.WorldToScreenPoint(target.transform.position);	
			else if (Flir_script.inCockpit)
				screenPos=CockpitCamera.WorldToScreenPoint(target.transform.position);
		}

		if(missionNr==2)
		{
			if(waypoint1_reached&&waypoint_nr==2)
			{
				if(Flir_script.inThird)			
					screenPos=Camera.main.WorldToScreenPoint(target2.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target2.transform.position);
			}
			else if (waypoint2_reached&&waypoint_nr==3)
			{
				if(Flir_script.inThird)
					screenPos=Camera.main.WorldToScreenPoint(target3.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target3.transform.position);
			}
			else if (waypoint3_reached&&waypoint_nr==4)
			{
				if(Flir_script.inThird)
					screenPos=Camera.main.WorldToScreenPoint(target4.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target4.transform.position);
			}
			else if (Flir_script.inThird&&waypoint_nr==1)			
				screenPos=Camera.main.WorldToScreenPoint(target.transform.position);	
			else if (Flir_script.inCockpit)
				screenPos=CockpitCamera.WorldToScreenPoint(target.transform.position);
		}

		if(missionNr==3)
		{
			if(waypoint1_reached&&waypoint_nr==2)
			{
				if(Flir_script.inThird)			
					screenPos=Camera.main.WorldToScreenPoint(target2.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target2.transform.position);
			}
			else if (waypoint2_reached&&waypoint_nr==3)
			{
				if(Flir_script.inThird)
					screenPos=Camera.main.WorldToScreenPoint(target3.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target3.transform.position);
			}
			else if (waypoint3_reached&&waypoint_nr==4)
			{
				if(Flir_script.inThird)
					screenPos=Camera.main.WorldToScreenPoint(target4.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target4.transform.position);
			}
			else if (Flir_script.inThird&&waypoint_nr==1)			
				screenPos=Camera.main.WorldToScreenPoint(target.transform.position);	
			else if (Flir_script.inCockpit)
				screenPos=CockpitCamera.WorldToScreenPoint(target.transform.position);
		}

		if(missionNr==4)
		{
			if(waypoint1_reached&&waypoint_nr==2)
			{
				if(Flir_script.inThird)			
					screenPos=Camera.main.WorldToScreenPoint(target2.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target2.transform.position);
			}
			else if (waypoint2_reached&&waypoint_nr==3)
			{
				if(Flir_script.inThird)
					screenPos=Camera.main.WorldToScreenPoint(target3.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target3.transform.position);
			}
			else if (waypoint3_reached&&waypoint_nr==4)
			{
				if(Flir_script.inThird)
					screenPos=Camera.main.WorldToScreenPoint(target4.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target4.transform.position);
			}
			else if (Flir_script.inThird&&waypoint_nr==1)			
				screenPos=Camera.main.WorldToScreenPoint(target.transform.position);	
			else if (Flir_script.inCockpit)
				screenPos=CockpitCamera.WorldToScreenPoint(target.transform.position);
		}

		// Mission 5 also stops updating screenPos once the helicopter has crashed, so the marker
		// stays where it last was on screen.
		if(missionNr==5&&!helicopter_script.crashedHelicopter)
		{
			if(waypoint1_reached&&waypoint_nr==2)
			{
				if(Flir_script.inThird)			
					screenPos=Camera.main.WorldToScreenPoint(target2.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target2.transform.position);
			}
			else if (waypoint2_reached&&waypoint_nr==3)
			{
				if(Flir_script.inThird)
					screenPos=Camera.main.WorldToScreenPoint(target3.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target3.transform.position);
			}
			else if (waypoint3_reached&&waypoint_nr==4)
			{
				if(Flir_script.inThird)
					screenPos=Camera.main.WorldToScreenPoint(target4.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target4.transform.position);
			}
			else if (Flir_script.inThird&&waypoint_nr==1)			
				screenPos=Camera.main.WorldToScreenPoint(target.transform.position);	
			else if (Flir_script.inCockpit)
				screenPos=CockpitCamera.WorldToScreenPoint(target.transform.position);
		}

		if(missionNr==6)
		{
			if(waypoint1_reached&&waypoint_nr==2)
			{
				if(Flir_script.inThird)			
					screenPos=Camera.main.WorldToScreenPoint(target2.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target2.transform.position);
			}
			else if (waypoint2_reached&&waypoint_nr==3)
			{
				if(Flir_script.inThird)
					screenPos=Camera.main.WorldToScreenPoint(target3.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target3.transform.position);
			}
			else if (waypoint3_reached&&waypoint_nr==4)
			{
				if(Flir_script.inThird)
					screenPos=Camera.main.WorldToScreenPoint(target4.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target4.transform.position);
			}
			else if (Flir_script.inThird&&waypoint_nr==1)			
				screenPos=Camera.main.WorldToScreenPoint(target.transform.position);	
			else if (Flir_script.inCockpit)
				screenPos=CockpitCamera.WorldToScreenPoint(target.transform.position);
		}

		if(missionNr==7)
		{
			if(waypoint1_reached&&waypoint_nr==2)
			{
				if(Flir_script.inThird)			
					screenPos=Camera.main.WorldToScreenPoint(target2.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target2.transform.position);
			}
			else if (waypoint2_reached&&waypoint_nr==3)
			{
				if(Flir_script.inThird)
					screenPos=Camera.main.WorldToScreenPoint(target3.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target3.transform.position);
			}
			else if (waypoint3_reached&&waypoint_nr==4)
			{
				if(Flir_script.inThird)
					screenPos=Camera.main.WorldToScreenPoint(target4.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target4.transform.position);
			}
			else if (Flir_script.inThird&&waypoint_nr==1)			
				screenPos=Camera.main.WorldToScreenPoint(target.transform.position);	
			else if (Flir_script.inCockpit)
				screenPos=CockpitCamera.WorldToScreenPoint(target.transform.position);
		}

		if(missionNr==8)
		{
			if(waypoint1_reached&&waypoint_nr==2)
			{
				if(Flir_script.inThird)			
					screenPos=Camera.main.WorldToScreenPoint(target2.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target2.transform.position);
			}
			else if (waypoint2_reached&&waypoint_nr==3)
			{
				if(Flir_script.inThird)
					screenPos=Camera.main.WorldToScreenPoint(target3.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target3.transform.position);
			}
			else if (waypoint3_reached&&waypoint_nr==4)
			{
				if(Flir_script.inThird)
					screenPos=Camera.main.WorldToScreenPoint(target4.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target4.transform.position);
			}
			else if (Flir_script.inThird&&waypoint_nr==1)			
				screenPos=Camera.main.WorldToScreenPoint(target.transform.position);	
			else if (Flir_script.inCockpit)
				screenPos=CockpitCamera.WorldToScreenPoint(target.transform.position);
		}

		// Mission 9 has only two stages: target2 after the first waypoint, and otherwise the first
		// target; target3 and target4 are never projected here.
		if(missionNr==9)
		{
			if(waypoint1_reached&&waypoint_nr==2)
			{
				if(Flir_script.inThird)			
					screenPos=Camera.main.WorldToScreenPoint(target2.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target2.transform.position);
			}
			else if (Flir_script.inThird&&waypoint_nr==1)			
				screenPos=Camera.main.WorldToScreenPoint(target.transform.position);	
			else if (Flir_script.inCockpit)
				screenPos=CockpitCamera.WorldToScreenPoint(target.transform.position);
		}

		if(missionNr==10)
		{
			if(waypoint1_reached&&waypoint_nr==2)
			{
				if(Flir_script.inThird)			
					screenPos=Camera.main.WorldToScreenPoint(target2.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target2.transform.position);
			}
			else if (waypoint2_reached&&waypoint_nr==3)
			{
				if(Flir_script.inThird)
					screenPos=Camera.main.WorldToScreenPoint(target3.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target3.transform.position);
			}
			else if (waypoint3_reached&&waypoint_nr==4)
			{
				if(Flir_script.inThird)
					screenPos=Camera.main.WorldToScreenPoint(target4.transform.position);
				else if(Flir_script.inCockpit)
					screenPos=CockpitCamera.WorldToScreenPoint(target4.transform.position);
			}
			else if (Flir_script.inThird&&waypoint_nr==1)			
				screenPos=Camera.main.WorldToScreenPoint(target.transform.position);	
			else if (Flir_script.inCockpit)
				screenPos=CockpitCamera.WorldToScreenPoint(target.transform.position);
		}
	}

	/// <summary>
	/// Unity calls this once per GUI event, which can be several times per frame, so the tint and
	/// the draw are repeated on each call.
	/// </summary>
	public virtual void  OnGUI (){
		// Tints this object's material. Gray after a crash overrides the HUD color, HUD colors 1
		// to 3 give green, red and yellow, and any other value leaves the color as it was.
		if(helicopter_script.crashedHelicopter)
			GetComponent<Renderer>().material.color = Color.gray; 

		else if(HUD_color.hudColor==1)
			GetComponent<Renderer>().material.color = Color.green; 

		else if(HUD_color.hudColor==2)
			GetComponent<Renderer>().material.color = Color.red; 

		else if(HUD_color.hudColor==3)
			GetComponent<Renderer>().material.color = Color.yellow; 

		// No marker is drawn once the mission is complete or failed.
		if(!Mission_complete.missionComplete&&!Mission_failed.missionFailed)
		{
			// The pause check applies only to third-person view; the cockpit branch below draws
			// while paused as well.
			if(Flir_script.inThird&&!Pause_script.pauseValue)
			{
				// Draws only when x, y and z are all above zero. A z at or below zero puts the
				// point at or behind the camera, and an x or y at zero or below puts it on or past
				// the left or bottom edge.
				if(!(screenPos.x<=0)&&!(screenPos.y<=0)&&!(screenPos.z<=0))
				{
					// GUI coordinates start at the top-left, so y is flipped. Example:
					// Screen.height 720, screenPos.y 500 and yOffset 20 give a top edge of
					// 720-500-20 = 200. The texture is fitted into a 30 by 30 box at its own
					// aspect ratio (0) with alpha blending.
					if(HUD_color.hudColor==1)
						GUI.DrawTexture(new Rect(screenPos.x, Screen.height-screenPos.y-yOffset, 30, 30), aTexture, ScaleMode.ScaleToFit, true, 0);
					else if(HUD_color.hudColor==2)
						GUI.DrawTexture(new Rect(screenPos.x, Screen.height-screenPos.y-yOffset, 30, 30), bTexture, ScaleMode.ScaleToFit, true, 0);	
					else
						GUI.DrawTexture(new Rect(screenPos.x, Screen.height-screenPos.y-yOffset, 30, 30), cTexture, ScaleMode.ScaleToFit, true, 0);	
				}
			} 	
			else if(Flir_script.inCockpit)
			{	
				// Uses the same visibility test and drawing as third-person view, but with the
				// position projected through CockpitCamera.
				if(!(screenPos.x<=0)&&!(screenPos.y<=0)&&!(screenPos.z<=0))
				{
					if(HUD_color.hudColor==1)
						GUI.DrawTexture(new Rect(screenPos.x, Screen.height-screenPos.y-yOffset, 30, 30), aTexture, ScaleMode.ScaleToFit, true, 0);
					else if(HUD_color.hudColor==2)
						GUI.DrawTexture(new Rect(screenPos.x, Screen.height-screenPos.y-yOffset, 30, 30), bTexture, ScaleMode.ScaleToFit, true, 0);	
					else
						GUI.DrawTexture(new Rect(screenPos.x, Screen.height-screenPos.y-yOffset, 30, 30), cTexture, ScaleMode.ScaleToFit, true, 0);	
				}
			}
		}
	}
	public virtual void  Main (){
	}
}
