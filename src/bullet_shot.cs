/*
 * On entering a trigger named "main_Rotor" or "rotor_Down", passes damage (1 by default) to that
 * object's Rotor_Destruction_Script and plays this object's audio source.
 */
using System;
using UnityEngine;

[System.Serializable]
public class bullet_shot : MonoBehaviour
{
	public int damage;
    public bullet_shot() => damage = 1;
	
	
	public virtual void  OnTriggerEnter( Collider theObject )
	{
        if( theObject.gameObject.name == "main_Rotor" ||theObject.gameObject.name == "rotor_Down" )
		{
			
			((Rotor_Destruction_Script)theObject.gameObject.GetComponent(typeof(Rotor_Destruction_Script))).TakeDamage(damage);
			GetComponent<AudioSource>().Play();
			
		}
		
	}
}
