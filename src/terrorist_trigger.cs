/*
 * Plays a down animation when a projectile enters this trigger, then returns the Animator to
 * standing and idle eight seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class terrorist_trigger : MonoBehaviour
{
	public Animator anim;

	public virtual void  OnTriggerEnter ( Collider other   ){
		
		// Each projectile is matched both with and without Unity's (Clone) suffix, so instantiated
		// and scene-placed objects both count.
		if(other.gameObject.name=="machine_gun_bullet(Clone)"||other.gameObject.name=="machine_gun_bullet"||other.gameObject.name=="machine_gun_bullet_UH60(Clone)"||other.gameObject.name=="machine_gun_bullet_UH60"||other.gameObject.name=="missile(Clone)"||other.gameObject.name=="missile"||other.gameObject.name=="hydra(Clone)"||other.gameObject.name=="hydra"||other.gameObject.name=="AS_Bullet(Clone)")
		{
			anim.SetBool("down",true);
			// Stopping any pending Delay restarts the eight-second timer on each hit.
			StopAllCoroutines();
			StartCoroutine(Delay());
		}
	}


	public virtual System.Collections.IEnumerator  Delay (){
		
		yield return new WaitForSeconds(8);
		anim.SetBool("down",false);
		anim.SetBool("stand",true);
		anim.SetBool("idle",true);	
		// Waiting one frame lets the Animator see stand as true before it is cleared.
		yield return null;
		anim.SetBool("stand",false);
	}


	public virtual void  Main (){
	}
}
