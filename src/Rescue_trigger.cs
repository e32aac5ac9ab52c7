/*
 * Sets the static rescued flag when the assigned player object enters this trigger and
 * helicopter_script reports no crash. Only Awake clears the flag.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Rescue_trigger : MonoBehaviour {

	public GameObject player;

	[NonSerialized]
	static public bool rescued = false;

	public void  Awake (){
		rescued = false;
	}

	public void  OnTriggerEnter ( Collider other ){
		if (other.gameObject == player && !helicopter_script.crashedHelicopter)
			rescued = true;
	}
}
