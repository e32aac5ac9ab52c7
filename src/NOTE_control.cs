/*
 * Holds one static flag, controls_gone, with no code here that sets it.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class NOTE_control : MonoBehaviour {

	[NonSerialized]
	static public bool controls_gone;
}
