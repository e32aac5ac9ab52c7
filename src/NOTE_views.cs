/*
 * Holds one static flag, views_gone, with nothing here to change it.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class NOTE_views : MonoBehaviour {

	[NonSerialized]
	static public bool views_gone;
}
