/*
 * Latches splneno once all fifteen enemy slots are out, and stops the war audio in that same
 * frame. Completion separately needs the VIP landing, the refuel collider and no crash. Neither
 * flag is cleared before the next Awake.
 */
using System;
using UnityEngine;

[Serializable]
public class Complete_mission_5 : MonoBehaviour
{
	[NonSerialized]
	public static bool complete;

	public GameObject[] enemy;

	[NonSerialized]
	public static bool splneno;

	public AudioSource war_audio;

	public Complete_mission_5()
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
			// Slots 0–7 count as out once their object has no Rigidbody, and slots 8–14 only once
			// the object itself is destroyed. The array needs at least 15 entries.
			if (!enemy[0].rigidbody && !enemy[1].rigidbody && !enemy[2].rigidbody && !enemy[3].rigidbody && !enemy[4].rigidbody && !enemy[5].rigidbody && !enemy[6].rigidbody && !enemy[7].rigidbody && enemy[8] == null && enemy[9] == null && enemy[10] == null && enemy[11] == null && enemy[12] == null && enemy[13] == null && enemy[14] == null)
			{
				splneno = true;
				war_audio.Stop();
			}
			else
			{
				splneno = false;
			}
		}
		if (Refuel_Script.inRefuelCollider && trigger_landing_vip.splneno && !helicopter_script.crashedHelicopter)
		{
			complete = true;
		}
	}
}
