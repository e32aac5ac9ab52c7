/*
 * Watches the completion flag of the mission that target_waypoint.missionNr selects. Once that
 * flag is true, it sets the static missionComplete and shows this GUITexture. Awake hides the
 * screen and clears the flag, so each load starts incomplete.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Mission_complete : MonoBehaviour {

	[NonSerialized]
	static public bool missionComplete = false;

	public void  Awake (){
		missionComplete = false;
		guiTexture.enabled = false;
	}

	public void  Update (){
		bool complete = false;
		// A missionNr outside 0 to 11 leaves complete false, so the screen never shows.
		switch (target_waypoint.missionNr){
			case 0: complete = Complete_mission_0.complete; break;
			case 1: complete = Complete_mission_1.complete; break;
			case 2: complete = Complete_mission_2.complete; break;
			case 3: complete = Complete_mission_3.complete; break;
			case 4: complete = Complete_mission_4.complete; break;
			case 5: complete = Complete_mission_5.complete; break;
			case 6: complete = Complete_mission_6.complete; break;
			case 7: complete = Complete_mission_7.complete; break;
			case 8: complete = Complete_mission_8.complete; break;
			case 9: complete = Complete_mission_9.complete; break;
			case 10: complete = Complete_mission_10.complete; break;
			case 11: complete = Complete_mission_11.complete; break;
		}
		// Nothing here clears missionComplete or hides the screen again before the next Awake,
		// even if the mission's flag later turns false.
		if (complete){
			missionComplete = true;
			guiTexture.enabled = true;
		}
	}
}
