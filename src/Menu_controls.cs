/*
 * Holds a static string and a static flag, with no behaviour in this class.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Menu_controls : MonoBehaviour {

	[NonSerialized]
	static public string temp_load;

	[NonSerialized]
	static public bool stopMusic;
}
