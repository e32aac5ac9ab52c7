/*
 * Second turret, driven by machine_gun_radius_2.inRadius and the crash flag. While active it faces
 * the player every frame and calls Shoot, which spawns a bullet at the object named
 * GUNspawnPoint_2 at most once per fireRate seconds and only while fired is clear. Delay sets
 * fired one second after a call, pausing fire; FireAgain waits on its own Delay plus four seconds,
 * then stops the audio and clears fired, giving five seconds per cycle.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class machine_gun_2 : MonoBehaviour {

    public float damp = 3.0f;
    public Transform rocketPrefab;
    public Transform machine_gun_effect;
    /// <summary>
    /// Static pause flag shared by every instance of this class.
    /// </summary>
    public static bool fired;

    public static Transform rocket_target;
    public GameObject[] mytargets;
    public int curtarget;
    public float fireRate = 0.1f;
    public int savedTime;

    /// <summary>
    /// Next time a shot may fire; each shot moves it fireRate seconds ahead of Time.time.
    /// </summary>
    private  float nextFire = 0.0f;
    
    public GameObject player;
    public GameObject enemy;

    // Use this for initialization
    void Awake () {
        mytargets = GameObject.FindGameObjectsWithTag("Player");
        damp = 3;
        fired = false;

    }

    // Update is called once per frame
    void Update ()
    {
        if(machine_gun_radius_2.inRadius && !helicopter_script.crashedHelicopter){
        	
        	damp = 0.3f;
        
            if (player)
            {
                rocket_target = player.transform;
            }

            if (rocket_target)
            {
                transform.LookAt(player.transform.position);
                Shoot();
            }
       }

    }
	
    
    
     IEnumerator  Delay (){
    	yield return new WaitForSeconds (1);
    	fired = true;
    	yield return null;
    }
    
    
    IEnumerator  FireAgain (){
    	yield return StartCoroutine(Delay ());
    	yield return new WaitForSeconds (4);
    	if(fired){
    			audio.Stop();
    			fired = false;
    		}
    }
    
    
        

    public void Shoot()
    {	
    
    	if(!(fired)){

			if (Time.time > nextFire)
			 {
				audio.Play();
			     nextFire = Time.time + fireRate;
				 
			     // The bullet gets a force of 2000 along the turret's forward axis, from a spawn
			     // point looked up by name on each shot.
			     var rocket = (Transform) Instantiate(rocketPrefab, GameObject.Find("GUNspawnPoint_2").transform.position, transform.rotation);
			 	 rocket.rigidbody.AddForce(transform.forward * 2000);
				 Instantiate(machine_gun_effect, GameObject.Find("GUNspawnPoint_2").transform.position, GameObject.Find("GUNspawnPoint_2").transform.rotation);
			    }
    	// Started on every call while fired is clear, so overlapping coroutines are normal;
    	// whichever Delay ends first pauses firing.
    	StartCoroutine(Delay ());
    	StartCoroutine(FireAgain ());
   		}
    }
}
