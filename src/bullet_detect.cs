/*
 * Prints YES when something hits this object with the same collider that is stored in
 * Sniper_gun.hit.
 */
using UnityEngine;
using System;

[Serializable]
public class Bullet_detect : MonoBehaviour {

	
	public void  Start (){
	}
	
	public void  OnCollisionEnter ( Collision collision  ){
	    if(collision.collider == Sniper_gun.hit.collider)
	   print ("YES");
	}
}
