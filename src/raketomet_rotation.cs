/*
 * Turns a launcher toward the nearest object tagged Player while the player is inside the
 * rocket_radius trigger, fires one rocket, then blocks further launches for 30 seconds. Update
 * picks the target and publishes it in the static rocket_target, which rocket_destroy reads each
 * frame to steer the rocket. Shoot sets the static fired, and Delay clears it.
 */
using UnityEngine;
using System.Collections;

public class raketomet_rotation : MonoBehaviour
{
	/// <summary>
	/// Static, so one launch blocks every instance of this class, and raketomet_rotation_ai as
	/// well, until Delay clears it.
	/// </summary>
	public static bool fired;
	public float damp = 1f;
	public Transform rocketPrefab;
	public static Transform rocket_target;
	public GameObject[] mytargets;
	public int savedTime;
	public 	int curtarget = 0;

	/// <summary>
	/// Statics keep their values across scene loads, so the shared flags are reset here.
	/// </summary>
	void Awake(){
		mytargets = GameObject.FindGameObjectsWithTag("Player");
		rocket_radius.inRadius = false;
		rocket_radius_short.inRadius = false;
		helicopter_script.crashedHelicopter = false;
		fired = false;
	}

	void Update()
	{
		GameObject closest = null;
		if (rocket_radius.inRadius == true) {
			if(!helicopter_script.crashedHelicopter){
				mytargets = GameObject.FindGameObjectsWithTag("Player");
				if(mytargets.Length > 0){
					closest = mytargets[0];
					float distance = Vector3.Distance(transform.position, mytargets[0].transform.position) ;
					
					// Starts from index 0 and replaces the pick only on a strictly smaller
					// distance, so ties keep the earlier object: distances 5, 3, 3 pick index 1.
					for(int i = 0; i < mytargets.Length; i++){
						float distance2 = Vector3.Distance(transform.position, mytargets[i].transform.position);
						if(distance2 < distance){
							closest = mytargets[i];
							distance = distance2;
						}
					}
				}
			}
			// After a crash, closest stays null, so Update returns without aiming or firing.
			if(!closest)
				return;
			rocket_target = closest.transform;

			Quaternion rkRotation ;
			if( rocket_target ) {
				rkRotation = Quaternion.LookRotation( rocket_target.position - transform.position ) ;
				// With damp 1 at 60 fps, t is about 0.017, so each frame closes roughly 1.7% of
				// the remaining angle; Shoot is called whether or not the aim has settled.
				transform.rotation = Quaternion.Slerp( transform.rotation , rkRotation , Time.deltaTime * damp ) ;
				Shoot() ;
			}
		} 

	}

	IEnumerator Delay(){
		// Waits 30 seconds after a launch, then reopens firing for every instance and clears
		// incoming_missile.rocket.
		if (fired == true) {
			yield return new WaitForSeconds(30);
			fired = false;
			incoming_missile.rocket = false;
		}
		yield return null;
	}

	public void Shoot(){
		if (fired== false) {
			Instantiate(rocketPrefab, transform.Find("spawnPoint").transform.position, transform.Find("spawnPoint").transform.rotation);
			incoming_missile.showNote = true;
			fired = true;
			StartCoroutine(Delay());
		}
	}
}
