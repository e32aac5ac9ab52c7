/*
 * Every two seconds, destroys the referenced particle object if this object's rigidbody is asleep.
 * The check flag stops Update from starting another coroutine while one is waiting.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class tank_particle_stop : MonoBehaviour
{
	public GameObject particle;

	public bool check;

	public tank_particle_stop() : base()
	{
		this.check = true;
	}

	public virtual void Update()
	{
		if (this.check)
		{
			base.StartCoroutine(StopEmit());
		}
	}

	public virtual IEnumerator StopEmit()
	{
		this.check = false;
		yield return new WaitForSeconds(2);
		if (base.rigidbody.IsSleeping() && this.particle)
		{
			UnityEngine.Object.Destroy(this.particle);
		}
		this.check = true;
	}
}
