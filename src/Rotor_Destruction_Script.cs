/*
 * Marks the helicopter crashed once, on the first frame that this rotor's rotorHealth (lowered by
 * TakeDamage) or the shared static health is zero or below, and sets main_Rotor_Crashed if its
 * object is named main_Rotor, else down_Rotor_Crashed. Awake resets both healths and both flags.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Rotor_Destruction_Script : MonoBehaviour {

	public int startHealth = 10;

	[NonSerialized]
	static public int health; // the helicopter's: a rocket hit sets it to 0
	private int rotorHealth; // this rotor's: lowered by the bullets that hit it
	[NonSerialized]
	static public bool main_Rotor_Crashed = false;
	[NonSerialized]
	static public bool down_Rotor_Crashed = false;

	private bool destroyed;

	public void  Awake (){
		health = startHealth;
		rotorHealth = startHealth;
		main_Rotor_Crashed = false;
		down_Rotor_Crashed = false;
		destroyed = false;
	}

	public void  TakeDamage ( int damage ){
		rotorHealth -= damage;
	}

	public void  Update (){
		if ((rotorHealth <= 0 || health <= 0) && !destroyed){
			destroyed = true;
			helicopter_script.crashedHelicopter = true;
			if (gameObject.name == "main_Rotor")
				main_Rotor_Crashed = true;
			else
				down_Rotor_Crashed = true;
		}
	}
}
