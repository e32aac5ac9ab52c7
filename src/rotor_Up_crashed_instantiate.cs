/*
 * Stays hidden until main_Rotor_Crashed is raised, then plays the attached AudioSource, shows the
 * renderer and clears the flag so it reacts once.
 */
using UnityEngine;

public class rotor_Up_crashed_instantiate : MonoBehaviour {
	void Awake()
	{
		renderer.enabled = false;
	}
	
	void Update ()
	{
		if (Rotor_Destruction_Script.main_Rotor_Crashed) {
			audio.Play();
			renderer.enabled = true;
			Rotor_Destruction_Script.main_Rotor_Crashed = false;
		}
		
	}
}
