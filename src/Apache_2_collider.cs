/*
 * Holds one static flag, ApacheHit; nothing in this class ever sets or reads it.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Apache_2_collider : MonoBehaviour {

	[NonSerialized]
	static public bool ApacheHit;
}
