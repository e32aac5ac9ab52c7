/*
 * Snaps a launcher to face a fixed target while rocket_radius_short reports the player in range,
 * and fires with a 30-second lockout. There is no nearest-target search: rocket_target is copied
 * from the Inspector field in Awake and read by rocket_destroy_short.
 */
using UnityEngine;
using System.Collections;

public class raketomet_rotation_short : MonoBehaviour
{
	public static bool fired;
	public float damp = 1f;
	public Transform rocketPrefab;
	public static Transform rocket_target;
	public GameObject[] mytargets;
	public int savedTime;
	public 	int curtarget = 0;
	public Transform target;

	void Awake(){
		rocket_radius_short.inRadius = false;
		helicopter_script.crashedHelicopter = false;
		fired = false;
		// Static, so with several instances the last Awake to run decides the target for all of
		// them.
		rocket_target = target;
	}

	void Update()
	{
		if (rocket_radius_short.inRadius == true) {
			Quaternion rkRotation ;
			if(rocket_target) {
				// LookAt turns instantly, so damp has no effect here.
				transform.LookAt(rocket_target);
				Shoot ();
			}
		} 		
	}

	IEnumerator Delay(){
		if (fired == true) {
			yield return new WaitForSeconds(30);
			fired = false;
		}
		yield return null;
	}
	
	public void Shoot(){
		if (fired== false) {
			Instantiate(rocketPrefab, transform.Find("spawnPoint_short").transform.position, transform.Find("spawnPoint_short").transform.rotation);
			incoming_missile.showNote = true;
			fired = true;
			StartCoroutine(Delay());
		}
	}
}
