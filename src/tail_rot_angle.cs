/*
 * Each frame, sets the object's world z Euler angle to 10 degrees while keeping its x and y
 * angles.
 */
using System;
using UnityEngine;

[Serializable]
public class tail_rot_angle : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Vector3 eulerAngles = transform.eulerAngles;
		eulerAngles.z = 10;
		transform.eulerAngles = eulerAngles;
	}
}
