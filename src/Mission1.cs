/*
 * Holds one static mission number; nothing in this class assigns it.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Mission1 : MonoBehaviour {

	[NonSerialized]
	static public int mission;
}
