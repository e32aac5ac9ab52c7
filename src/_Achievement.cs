/*
 * Holds four static hit flags, plain and _building variants for hellfire and rocket; there is no
 * code here.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class _Achievement : MonoBehaviour {

	[NonSerialized]
	static public bool hellfireHit;

	[NonSerialized]
	static public bool rocketHit;

	[NonSerialized]
	static public bool hellfireHit_building;

	[NonSerialized]
	static public bool rocketHit_building;
}
