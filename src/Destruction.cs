/*
 * While the static getHit flag is true, every frame spawns an explosion here and destroys the
 * object named Nakladak.
 */
using UnityEngine;

public class Destruction : MonoBehaviour {
	
	public GameObject explosion_Prefab;
	
	public static bool getHit;
	
	
	void Awake () {
		getHit = false;
	}
	
	void Update () {
		
		if(getHit == true)
		{
			Instantiate(explosion_Prefab, transform.position, transform.rotation);
			Destroy(GameObject.Find("Nakladak"));
		}
		
	}
}
