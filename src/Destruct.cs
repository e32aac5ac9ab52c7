/*
 * Gives a target vehicle health and resolves hits by the name of what struck it. Machine-gun
 * bullets take one point, hydra rockets five, and missiles or a ramming player helicopter above 8
 * units of relative speed take everything. At zero health it clears the shared lock flags and
 * spawns explosion and wreck prefabs. It then either destroys the object or, for rigidbody
 * vehicles, hides it until Update starts the timed respawn. Kill counts persist in PlayerPrefs
 * under one shared key.
 */
using UnityEngine;
using System.Collections;
using U3DXT.iOS.GameKit;

public class Destruct : MonoBehaviour {
	
	public GameObject explosion_Prefab;
	public GameObject vrak_Prefab;
	
	public int health = 20;
	int startHealth;
	
	/// <summary>
	/// Seconds a hidden rigidbody vehicle waits before reappearing; static, so shared by every
	/// instance.
	/// </summary>
	public static int respawnTime = 240;
	
	public bool getHit;
	
	public GameKitXT csScript;
	
	public static int destroyed;
	
	public static bool show_achiev;
	public GameObject achievement_audio;
	
	bool chopperHit;
	
	public static bool hellfire_done;
	public static bool rocket_done;
	
	void Awake () {
		
		
		achievement_audio = GameObject.Find("_Achievements");
		// Remembers the inspector health so each respawn restores the same value.
		startHealth = health;
		
		int destroyed =  PlayerPrefs.GetInt("carrier_destroyed_vehicles");
		
		if(PlayerPrefs.GetInt("chopper_Hit") == 0)
			chopperHit = false;
		
		else
			chopperHit = true;
		
		
		getHit = false;
		
	}
	
	
	
	
	/// <summary>
	/// In mission 2 the coroutine ends at once, so a destroyed vehicle stays hidden. Otherwise it
	/// waits respawnTime seconds, then shows the vehicle and makes its collider solid again.
	/// </summary>
	IEnumerator Respawn(){
		
		if(target_waypoint.missionNr == 2)
		{}
		
		else
		{
			yield return new WaitForSeconds(respawnTime);

			renderer.enabled = true;
			collider.isTrigger = false;
			
			yield return null;
		}
		
	}
	
	public void Achievement_10(){
		
	}
	
	public void Achievement_100(){
		
	}
	
	public void Achievement_1000(){
		
	}
	
	
	
	void Check(){
		
		
		
		// Reloads the shared kill count from PlayerPrefs without changing it.
		destroyed = PlayerPrefs.GetInt("carrier_destroyed_vehicles");
		

		
		
		
	}
	
	
	void Update () {
		// A hidden rigidbody vehicle is still at zero health on the next frame; this marks it hit,
		// starts the respawn timer and restores full health.
		if(rigidbody && health <= 0)
		{
			getHit = true;
			StartCoroutine(Respawn());
			health = startHealth;
		}
		
		// In mission 2 a hit vehicle also stops its iTween movement.
		if(target_waypoint.missionNr == 2 && getHit == true)
			iTween.Stop(gameObject);
	}
	
	
	void OnCollisionEnter(Collision other) {
	
	
	if(other.gameObject.name == "player_Helicopter"){
		
		if(other.relativeVelocity.magnitude > 8)
		{
			// Subtracting health from itself drops it to zero, so ramming above the speed limit is
			// always fatal; this path reads the kill count but does not raise it.
			health  =  health - health;
			
			
			if(health <= 0)
			{
				
				target_helfires.tempLocked = true;

				target_helfires.locked = false;
				Instantiate(explosion_Prefab, transform.position, transform.rotation);
				Instantiate(vrak_Prefab, transform.position, transform.rotation);
				
				Check();
				
			
				if(rigidbody)
				{
					renderer.enabled = false;
					// As a trigger it no longer receives collision callbacks, so a hidden vehicle
					// cannot be hit again before it respawns.
					collider.isTrigger = true;
					Prefab_destroy.movable = true;
				}
				
				else
					Destroy(this.gameObject);
				
				
				
			}
				
		}
	}
		
		
		
	if(other.gameObject.name == "machine_gun_bullet(Clone)" || other.gameObject.name == "machine_gun_bullet" ||
	   other.gameObject.name == "machine_gun_bullet_UH60(Clone)" || other.gameObject.name == "machine_gun_bullet_UH60")
	{
		
		health--;
		
		if(health <= 0)
		{
			target_helfires.tempLocked = true;

			target_helfires.locked = false;
			
			
			
			Instantiate(explosion_Prefab, transform.position, transform.rotation);
			Instantiate(vrak_Prefab, transform.position, transform.rotation);
			
			destroyed = PlayerPrefs.GetInt("carrier_destroyed_vehicles");
			// Each kill adds one to the stored count, e.g. 41 becomes 42.
			PlayerPrefs.SetInt("carrier_destroyed_vehicles",  destroyed +1);
			
			if(rigidbody)
			{
				renderer.enabled = false;
				collider.isTrigger = true;
				Prefab_destroy.movable = true;
			}
			
			else
				Destroy(this.gameObject);
			
			
			
		}
	}
	
	
	

		
		if(other.gameObject.name == "missile(Clone)" || other.gameObject.name == "missile")
		{
			health = health - health;
			
			if(health <= 0)
			{
				target_helfires.tempLocked = true;

				target_helfires.locked = false;
				
				
				
				
				Instantiate(explosion_Prefab, transform.position, transform.rotation);
				Instantiate(vrak_Prefab, transform.position, transform.rotation);
				
				// hellfire_done is set only while _Achievement.hellfireHit is still false.
				if(_Achievement.hellfireHit == false)
				{
					hellfire_done = true;
					
				}
				
				Check();
				
				destroyed = PlayerPrefs.GetInt("carrier_destroyed_vehicles");
				PlayerPrefs.SetInt("carrier_destroyed_vehicles",  destroyed +1);
			
				
				if(rigidbody)
				{
					renderer.enabled = false;
					collider.isTrigger = true;
					Prefab_destroy.movable = true;
				}
				
				else
					Destroy(this.gameObject);
			
			}
		}
		
		
		if(other.gameObject.name == "hydra(Clone)" || other.gameObject.name == "hydra")
		{
					
			// Hydra rockets cost five points, so a 20-health vehicle survives three and falls to
			// the fourth.
			health = health - 5;
			
			
			
			if(health <= 0)
			{
				target_helfires.tempLocked = true;

				target_helfires.locked = false;
				
				Instantiate(explosion_Prefab, transform.position, transform.rotation);
				Instantiate(vrak_Prefab, transform.position, transform.rotation);
				
				if(_Achievement.rocketHit == false)
				{
					rocket_done = true;
				}
				
				Check();
				
				destroyed = PlayerPrefs.GetInt("carrier_destroyed_vehicles");
				PlayerPrefs.SetInt("carrier_destroyed_vehicles",  destroyed +1);
				
				if(rigidbody)
				{
					renderer.enabled = false;
					collider.isTrigger = true;
					Prefab_destroy.movable = true;
				}
				
				else
					Destroy(this.gameObject);
				
				
				
			}
		}
		
		
		}
	
	
	
	
}
