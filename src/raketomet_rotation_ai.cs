/*
 * Aims at a target set in the Inspector while the player is in rocket_radius and the helicopter
 * has not crashed, and writes that target into raketomet_rotation.rocket_target so spawned rockets
 * steer toward it.
 */
using UnityEngine;

public class raketomet_rotation_ai : MonoBehaviour {
	
	public float damp = 1f;
	public Transform rocketPrefab;
	public Transform target;
	public int savedTime;
	public 	int curtarget = 0;

	void Update()	{
		if (rocket_radius.inRadius == true && !helicopter_script.crashedHelicopter) {

			// Without a target, the rocket_target published earlier is kept and aimed at.
			if(target)
			raketomet_rotation.rocket_target = target.transform;
			
			Quaternion rkRotation;
			if(raketomet_rotation.rocket_target) {
				rkRotation = Quaternion.LookRotation( raketomet_rotation.rocket_target.position - transform.position );
				transform.rotation = Quaternion.Slerp( transform.rotation, rkRotation, Time.deltaTime * damp );
				Shoot();
			}
		} 
	}
	
	public void Shoot() {
		// This class sets raketomet_rotation.fired but never clears it; only raketomet_rotation's
		// Delay does.
		if (raketomet_rotation.fired == false) {
			Transform missilClone = (Transform) Instantiate(rocketPrefab, transform.Find("spawnPoint").transform.position, Quaternion.identity);
			raketomet_rotation.fired = true;
		}
	}
}
