/*
 * tutorialOn is true from this component's Awake until it is destroyed; the note scripts check it.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Tutorial : MonoBehaviour {

	[NonSerialized]
	static public bool tutorialOn = false;

	public void  Awake (){
		tutorialOn = true;
	}

	public void  OnDestroy (){
		tutorialOn = false;
	}
}
