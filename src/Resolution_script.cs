/*
 * Sets lowRes on each load from whether the loaded level's name begins with "LO_".
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Resolution_script : MonoBehaviour {

	[NonSerialized]
	static public bool lowRes = false;

	public void  Awake (){
		lowRes = Application.loadedLevelName.StartsWith("LO_");
	}
}
