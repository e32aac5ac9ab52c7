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
		int num = 10;
		Quaternion quaternion = transform.rotation;
		float single;
		quaternion.z = single = (float)num;
		Transform transform1 = transform;
		Quaternion quaternion1;
		transform1.rotation = quaternion1 = quaternion;
	}
}
