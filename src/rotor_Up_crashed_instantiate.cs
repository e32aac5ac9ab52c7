using UnityEngine;

public class rotor_Up_crashed_instantiate : MonoBehaviour {
	void Awake()
	{
		renderer.enabled = false;
	}
	
	void Update ()
	{
		bool temp = true;
		if (Rotor_Destruction_Script.main_Rotor_Crashed == temp) {
			audio.Play();
			renderer.enabled = true;
			Rotor_Destruction_Script.main_Rotor_Crashed = false;
		}
		
	}
}
