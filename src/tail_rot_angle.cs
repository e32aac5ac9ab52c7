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
		Vector3 eulerAngles = transform.eulerAngles;
		float single;
		eulerAngles.z = single = (float)num;
		Transform transform1 = transform;
		Vector3 eulerAngles1;
		transform1.eulerAngles = eulerAngles1 = eulerAngles;
	}
}
