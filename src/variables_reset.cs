/*
 * Sets the static musicPlay flag back to true on every load.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class variables_reset : MonoBehaviour {

	[NonSerialized]
	static public bool musicPlay = true;

	public void  Awake (){
		musicPlay = true;
	}
}
