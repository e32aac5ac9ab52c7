/*
 * Holds one static flag, hover_gone, with no code of its own to set it.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class NOTE_hover : MonoBehaviour {

	[NonSerialized]
	static public bool hover_gone;
}
