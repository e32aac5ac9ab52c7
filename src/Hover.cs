/*
 * Holds one static flag, hoverIsOn, and no code of its own to change it.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Hover : MonoBehaviour {

	[NonSerialized]
	static public bool hoverIsOn;
}
