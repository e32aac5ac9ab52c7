/*
 * Spawns the ado prefab on the ground under this object every unpaused frame in which all of these
 * hold: Flir_script.inThird is set, rotor velocity exceeds 0.2, the helicopter is intact and the
 * ground is hit within 10 units.
 */
using UnityEngine;

public class sandEffect : MonoBehaviour {
	public RaycastHit groundHit;
	public bool ignore = false;
	public GameObject ado;
	void Awake()
	{
		ignore = false;
		Physics.Raycast(transform.position - Vector3.up, -Vector3.up, out groundHit);
	}
	void Update () 
	{
		if (Pause_script.pauseValue == false) {
			// The ray starts one unit below the object, so the 10-unit limit allows at most about
			// 11 units of height.
			Physics.Raycast(transform.position - Vector3.up, -Vector3.up, out groundHit);
			if (Flir_script.inThird && helicopter_script.rotor_Velocity >0.2f && groundHit.collider != null && groundHit.distance < 10 && helicopter_script.crashedHelicopter == false) {
				Instantiate (ado, groundHit.point, this.transform.rotation);
			}
			groundHit.point = transform.position;
		}
	}
}
