using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Rotor_Destruction_Script : MonoBehaviour {

	public int startHealth = 10;

	[NonSerialized]
	static public int health;
	[NonSerialized]
	static public bool main_Rotor_Crashed = false;
	[NonSerialized]
	static public bool down_Rotor_Crashed = false;

	private bool destroyed;

	public void  Awake (){
		health = startHealth;
		main_Rotor_Crashed = false;
		down_Rotor_Crashed = false;
		destroyed = false;
	}

	public void  TakeDamage ( int damage ){
		health -= damage;
	}

	public void  Update (){
		if (health <= 0 && !destroyed){
			destroyed = true;
			helicopter_script.crashedHelicopter = true;
			if (gameObject.name == "main_Rotor")
				main_Rotor_Crashed = true;
			else
				down_Rotor_Crashed = true;
		}
	}
}
