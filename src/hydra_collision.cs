/*
 * Shows this projectile only while the FLIR view is active; on any collision it spawns the impact
 * prefab, waits 0.1 seconds, then destroys itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class hydra_collision : MonoBehaviour {

    public GameObject explosionImpact;

    void  Awake (){
    	this.renderer.enabled = false;
	}


	void  Update (){
		if(Flir_script.inFlir){
			this.renderer.enabled = true;
		}else{
			this.renderer.enabled = false;
		}
	
	}
	
    IEnumerator OnCollisionEnter ()
    {
        Instantiate(explosionImpact, transform.position, transform.rotation);
		yield return new WaitForSeconds (0.1f);
        Destroy(gameObject);
		yield return null;
    }
    
    
}
