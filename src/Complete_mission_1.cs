/*
 * Sets the static complete flag once the helicopter is in the refuel collider after
 * trigger_landing.splneno is set, unless it has crashed. Awake resets the flag.
 */
using System;
using UnityEngine;

[Serializable]
public class Complete_mission_1 : MonoBehaviour
{
	[NonSerialized]
	public static bool complete;

	public Complete_mission_1()
	{
	}

	public virtual void Awake()
	{
		complete = false;
	}

	public virtual void Update()
	{
		if (Refuel_Script.inRefuelCollider && trigger_landing.splneno && !helicopter_script.crashedHelicopter)
		{
			complete = true;
		}
	}
}
