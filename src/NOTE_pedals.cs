/*
 * Holds one static flag, pedals_gone; this class never assigns it.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class NOTE_pedals : MonoBehaviour {

	[NonSerialized]
	static public bool pedals_gone;
}
