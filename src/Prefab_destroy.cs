/*
 * Holds one static flag, movable, with no behaviour of its own.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Prefab_destroy : MonoBehaviour {

	[NonSerialized]
	static public bool movable;
}
