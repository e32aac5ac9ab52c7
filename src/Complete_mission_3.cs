/*
 * Sets complete once the helicopter is in the refuel collider after most_vip.splneno is set,
 * unless it has crashed. Awake resets the flag.
 */
using System;
using UnityEngine;

[Serializable]
public class Complete_mission_3 : MonoBehaviour
{
	[NonSerialized]
	public static bool complete;

	public Complete_mission_3()
	{
	}

	public virtual void Awake()
	{
		complete = false;
	}

	public virtual void Update()
	{
		if (Refuel_Script.inRefuelCollider && most_vip.splneno && !helicopter_script.crashedHelicopter)
		{
			complete = true;
		}
	}
}
