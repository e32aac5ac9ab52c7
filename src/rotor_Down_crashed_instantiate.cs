/*
 * Hides this renderer until Rotor_Destruction_Script.down_Rotor_Crashed is raised, then shows it
 * and clears the flag, so the flag works as a one-shot signal.
 */
using UnityEngine;

public class rotor_Down_crashed_instantiate : MonoBehaviour {

	void Awake()
	{
		renderer.enabled = false;
	}

	void Update ()
	{
		if (Rotor_Destruction_Script.down_Rotor_Crashed) {
			renderer.enabled = true;
			Rotor_Destruction_Script.down_Rotor_Crashed = false;
		}

	}
}
