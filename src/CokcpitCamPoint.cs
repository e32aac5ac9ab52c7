/*
 * Copies the player's position and rotation onto this object every physics step.
 */
using UnityEngine;
using System;

[Serializable]		
public class CokcpitCamPoint : MonoBehaviour {

	public Transform player;
		    
    public void  Start (){		
    }
	public void  FixedUpdate (){
		transform.position = player.transform.position;		
		transform.rotation = player.transform.rotation;		
		}
}
