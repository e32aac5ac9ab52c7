using UnityEngine;

public class rotor_Down_crashed_instantiate : MonoBehaviour {

	void Awake()
	{
		renderer.enabled = false;
	}

	void Update ()
	{
		bool temp = true;
		if (Rotor_Destruction_Script.down_Rotor_Crashed == temp) {
			renderer.enabled = true;
			Rotor_Destruction_Script.down_Rotor_Crashed = false;
		}

	}
}
