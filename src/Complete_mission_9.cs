/*
 * Latches splneno once Rescue_trigger.rescued is true, marking waypoint 1 reached and advancing to
 * waypoint 2. Completion then needs splneno, the refuel collider and no crash.
 */
using System;
using UnityEngine;

[Serializable]
public class Complete_mission_9 : MonoBehaviour
{
	[NonSerialized]
	public static bool complete;

	public GameObject[] enemy;

	[NonSerialized]
	public static bool splneno;

	public Complete_mission_9()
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
			if (Rescue_trigger.rescued)
			{
				splneno = true;
				target_waypoint.waypoint1_reached = true;
				target_waypoint.waypoint_nr = 2;
			}
			else
			{
				splneno = false;
			}
		}
		if (splneno && Refuel_Script.inRefuelCollider && !helicopter_script.crashedHelicopter)
		{
			complete = true;
		}
	}
}
