/*
 * Polls two enemies and the mission state every frame through static flags. Once both enemy slots
 * are destroyed, splneno latches true and target_waypoint moves to waypoint 4. Completion then
 * also needs the VIP landing, the refuel collider and no crash.
 */
using System;
using UnityEngine;

[Serializable]
public class Complete_mission_10 : MonoBehaviour
{
	[NonSerialized]
	public static bool complete;

	public GameObject[] enemy;

	[NonSerialized]
	public static bool splneno;

	public Complete_mission_10()
	{
	}

	public virtual void Awake()
	{
		complete = false;
		splneno = false;
	}

	public virtual void Update()
	{
		if (!splneno)
		{
			// Unity's overloaded == treats a destroyed object as null, so each slot counts once it
			// is destroyed. The array needs at least two entries.
			if (enemy[0] == null && enemy[1] == null)
			{
				splneno = true;
				target_waypoint.waypoint3_reached = true;
				target_waypoint.waypoint_nr = 4;
			}
			else
			{
				splneno = false;
			}
		}
		if (trigger_landing_vip.splneno && splneno && Refuel_Script.inRefuelCollider && !helicopter_script.crashedHelicopter)
		{
			complete = true;
		}
	}
}
