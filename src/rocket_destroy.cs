/*
 * Flies a homing rocket toward raketomet_rotation.rocket_target. It removes itself on timeout, on
 * any solid collision, or on entering a trigger on a named helicopter object. Each removal path
 * clears incoming_missile.showNote, which the launchers set when firing.
 */
using UnityEngine;
using System.Collections;

public class rocket_destroy : MonoBehaviour
{
	public float timeOut = 10f;
	public bool detachChildren = false;
	public Transform target;
	public float Speed = 70.0F;
	public float Turn = 20.0F;
	public GameObject incomingPrefab;



	void Awake()
	{
		// Self-destructs after timeOut seconds (10 by default) even if nothing is hit.
		Invoke("DestroyNow", timeOut);
		Instantiate (incomingPrefab);
	}
	void Update()
	{
	
		// Re-read every frame, so the rocket follows whatever target the launcher last published.
		target = raketomet_rotation.rocket_target.transform;
			// Turn*deltaTime is the Slerp fraction: 20 at 60 fps gives about 0.33 of the remaining
			// angle per frame, far tighter than the launcher's turn; Speed 70 moves about 1.17
			// units per frame at 60 fps.
			transform.rotation = Quaternion.Slerp(transform.rotation,
		                                      Quaternion.LookRotation(target.transform.position - transform.position), Turn*Time.deltaTime);
		transform.position += transform.forward * Speed * Time.deltaTime;

		if (Apache_2_collider.ApacheHit)
						Destroy (this.gameObject);
		// Applied every frame while the rocket exists after a crash.
		if (helicopter_script.crashedHelicopter)
						helicopter_script.rotor_Velocity = 0;
	}
	
	IEnumerator Fly()
	{
		yield return new WaitForSeconds(0.25f);
		collider.isTrigger = false;
		yield return null;
	}

	public void DestroyNow()
	{
		
		if (gameObject)
		{
			// Detached children stay in the scene as root objects instead of being destroyed with
			// the rocket.
			if (detachChildren){
				transform.DetachChildren();
			}
			incoming_missile.showNote = false;
			Destroy (this.gameObject);	
		}
	}
	
	void OnCollisionEnter()
	{
		incoming_missile.showNote = false;

		Destroy (this.gameObject);
	}
	
	void OnTriggerEnter(Collider other)
	{
		if( other.gameObject.name == "Apache_2"  || other.gameObject.name == "player_Helicopter")
		{
			incoming_missile.showNote = false;
			Destroy (this.gameObject);
		}
}
	IEnumerator Delay(){
		yield return new WaitForSeconds(0.35f);

		Destroy (this.gameObject);
		yield return null;
	}


}
