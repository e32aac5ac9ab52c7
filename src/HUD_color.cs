/*
 * Holds one static HUD colour number, which starts at 1 and has no code here.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class HUD_color : MonoBehaviour {

	[NonSerialized]
	static public int hudColor = 1;
}
