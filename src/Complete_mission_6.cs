/*
 * Latches splneno when seven enemy slots are out. The completion test, however, uses
 * trigger_landing.splneno together with the refuel collider and no crash, rather than this class's
 * own splneno.
 */
using System;
using UnityEngine;

[Serializable]
public class Complete_mission_6 : MonoBehaviour
{
	[NonSerialized]
	public static bool complete;

	public GameObject[] enemy;

	[NonSerialized]
	public static bool splneno;

	public Complete_mission_6()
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
			// Slots 0–4 count once they lose their Rigidbody, and slots 5 and 6 once destroyed. At
			// least seven entries are needed.
			if (!enemy[0].rigidbody && !enemy[1].rigidbody && !enemy[2].rigidbody && !enemy[3].rigidbody && !enemy[4].rigidbody && enemy[5] == null && enemy[6] == null)
			{
				splneno = true;
			}
			else
			{
				splneno = false;
			}
		}
		if (Refuel_Script.inRefuelCollider && trigger_landing.splneno && !helicopter_script.crashedHelicopter)
		{
			complete = true;
		}
	}
}
