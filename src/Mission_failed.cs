/*
 * Holds a static failed flag, which Awake clears on every load.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Mission_failed : MonoBehaviour {

	[NonSerialized]
	static public bool missionFailed = false;

	public void  Awake (){
		missionFailed = false;
	}
}
