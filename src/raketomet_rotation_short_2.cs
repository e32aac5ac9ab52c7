/*
 * Same pattern as raketomet_rotation_short, driven by rocket_radius_short_2 and the
 * spawnPoint_short_2 child, with its own static fired and rocket_target. Its Delay also clears
 * incoming_missile.rocket when the 30-second lockout ends.
 */
using UnityEngine;
using System.Collections;

public class raketomet_rotation_short_2 : MonoBehaviour
{
	public static bool fired;
	public float damp = 1f;
	public Transform target;
	public Transform rocketPrefab;
	public static Transform rocket_target;
	public GameObject[] mytargets;
	public int savedTime;
	public int curtarget = 0;

	void Awake(){
		rocket_radius_short_2.inRadius = false;
		helicopter_script.crashedHelicopter = false;
		fired = false;
		// Static: with several instances, the last Awake wins.
		rocket_target = target;
	}

	void Update()
	{
		if (rocket_radius_short_2.inRadius == true) {
			Quaternion rkRotation ;
			if(rocket_target) {
				transform.LookAt(rocket_target);
				Shoot ();
			}
		} 		
	}
	
	IEnumerator Delay(){
		if (fired == true) {
			yield return new WaitForSeconds(30);
			// Cleared only after the 30-second wait, so all instances of this class together
			// launch at most one rocket per 30 seconds.
			fired = false;
			incoming_missile.rocket = false;
		}
		yield return null;
	}
	
	public void Shoot(){
		if (fired== false) {
			Instantiate(rocketPrefab, transform.Find("spawnPoint_short_2").transform.position, transform.Find("spawnPoint_short_2").transform.rotation);
			incoming_missile.showNote = true;
			fired = true;
			StartCoroutine(Delay());
		}
	}
}
