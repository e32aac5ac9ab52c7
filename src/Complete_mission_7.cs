/*
 * Latches splneno once all sixteen enemy slots are destroyed, marking waypoint 2 reached and
 * advancing to waypoint 3. Completion needs splneno, the refuel collider and no crash. After
 * latching, the enemy check is skipped for good.
 */
using System;
using UnityEngine;

[Serializable]
public class Complete_mission_7 : MonoBehaviour
{
	[NonSerialized]
	public static bool complete;

	public GameObject[] enemy;

	[NonSerialized]
	public static bool splneno;

	public Complete_mission_7()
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
			// Unity's == counts a destroyed object as null, so every slot must be destroyed. The
			// array needs at least 16 entries.
			if (enemy[0] == null && enemy[1] == null && enemy[2] == null && enemy[3] == null && enemy[4] == null && enemy[5] == null && enemy[6] == null && enemy[7] == null && enemy[8] == null && enemy[9] == null && enemy[10] == null && enemy[11] == null && enemy[12] == null && enemy[13] == null && enemy[14] == null && enemy[15] == null)
			{
				splneno = true;
				target_waypoint.waypoint2_reached = true;
				target_waypoint.waypoint_nr = 3;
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
