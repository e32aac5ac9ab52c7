/*
 * Animates an enemy figure's starting pose and its death. Death comes from a tagged bullet, a hard
 * impact, shrapnel or a delayed sniper raycast hit. Each death path plays the sound, switches the
 * animator to die, disables the body collider and removes the rigidbody.
 */
using UnityEngine;
using System.Collections;

public class Destruction_terrorist : MonoBehaviour {
	
	
	public static bool getHit;
	
	public Vector3 position;
	public Animator anim;
	public Collider coll;
	
	float rotY;
	
	public static bool changeState;

	
	bool destroyed;
	
	public static float hitTime;
	
	public GameObject bodyCollider;
	
	public bool lezici;
	public bool klecici_fire;
	public bool klecici;
	public bool stojici_fire;

	
	void Awake () {
		getHit = false;
		
		anim = (Animator)GetComponent (typeof (Animator));
		// This stores the quaternion's y component, not an Euler angle; Update writes it back
		// every frame.
		rotY = transform.rotation.y;
		changeState = false;
		destroyed = false;
		
		if(lezici == true)
			anim.SetBool("down", true);
		
		
		if(klecici_fire == true)
			anim.SetBool("kleknout_fire", true);
		
		
		if(stojici_fire == true)
			anim.SetBool("stojici_fire", true);
		
	}
	void OnCollisionEnter(Collision collision) {
		if (collision.gameObject.tag == "Bullet" || collision.gameObject.name == "AS_Bullet(Clone)") {
			audio.Play();
			anim.SetBool("down", false);
			
	
			
			anim.SetBool("die", true);
			
			coll.enabled = false;
			
			Destroy(rigidbody);
			
			destroyed = true;
		}
		
		else if(collision.relativeVelocity.magnitude > 1)
		{
			audio.Play();
			
			anim.SetBool("down", false);
			
			
			anim.SetBool("die", true);
			
			coll.enabled = false;
			
			Destroy(rigidbody);
			
			destroyed = true;
		}
		
		
	}
	
	
	void OnTriggerEnter(Collider other) {
		
		if(other.gameObject.name == "srapnel" || other.gameObject.name == "srapnel(Clone)")
		{
			audio.Play();
			anim.SetBool("down", false);
			
			anim.SetBool("die", true);
			
			coll.enabled = false;
			
			Destroy(rigidbody);
		}
	}
	
	
	void Update () {
	
	
		Quaternion rot = transform.rotation;
		rot.y = rotY;
		transform.rotation = rot;
		
		// The delay scales with the sniper ray length: a hit 402.5 units away waits 0.5 s.
		hitTime = Sniper_gun.hit.distance/805;
		
		if(Sniper_gun.shoot == true)
			StartCoroutine(Bullet_impact());
		
	}
	
	
	
	public IEnumerator Bullet_impact(){
		yield return new WaitForSeconds(hitTime);
		
		// The ray's collider is checked after the delay, and a figure already marked destroyed is
		// skipped; every instance then clears the shared shoot flag.
		if(Sniper_gun.hit.collider != null && Sniper_gun.hit.collider == coll && !destroyed)
		{
			
			audio.Play();
			anim.SetBool("down", false);
			
			anim.SetBool("die", true);
			
			coll.enabled = false;
			
			Destroy(rigidbody);
			
			destroyed = true;
		}
		
		Sniper_gun.shoot = false;
	}
}
