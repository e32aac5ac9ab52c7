/*
 * Sets complete once lod_land_trigger.landed and lod_vip.splneno both hold and the helicopter has
 * not crashed. No refuel collider is required.
 */
using System;
using UnityEngine;

[Serializable]
public class Complete_mission_4 : MonoBehaviour
{
	[NonSerialized]
	public static bool complete;

	public Complete_mission_4()
	{
	}

	public virtual void Awake()
	{
		complete = false;
	}

	public virtual void Update()
	{
		if (lod_land_trigger.landed && lod_vip.splneno && !helicopter_script.crashedHelicopter)
		{
			complete = true;
		}
	}
}
