/*
 * Sets the static complete flag once the helicopter is in the refuel collider with waypoint 2
 * reached and no crash. Awake clears complete and Refuel_Script.refuelReady.
 */
using System;
using UnityEngine;

[Serializable]
public class Complete_mission_0 : MonoBehaviour
{
	[NonSerialized]
	public static bool complete;

	public Complete_mission_0()
	{
	}

	public virtual void Awake()
	{
		Refuel_Script.refuelReady = false;
		complete = false;
	}

	public virtual void Update()
	{
		if (Refuel_Script.inRefuelCollider && target_waypoint.waypoint2_reached && !helicopter_script.crashedHelicopter)
		{
			complete = true;
		}
	}
}
