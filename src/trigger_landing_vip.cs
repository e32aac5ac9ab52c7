/*
 * Sets splneno when the assigned player enters this trigger and helicopter_script reports no
 * crash. Only Awake clears it.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class trigger_landing_vip : MonoBehaviour {

	public GameObject player;

	[NonSerialized]
	static public bool splneno = false;

	public void  Awake (){
		splneno = false;
	}

	public void  OnTriggerEnter ( Collider other ){
		if (other.gameObject == player && !helicopter_script.crashedHelicopter)
			splneno = true;
	}
}
