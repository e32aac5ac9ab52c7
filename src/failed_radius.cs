/*
 * Trigger zone for detection and gunfire. The player entering sets the static spotted flag and
 * destroys the zone one second later. A "gun_explosion(Clone)" entering sets each unset fired flag
 * and starts a timer per flag, which later clears that flag and sets odpocitano. Start resets all
 * these statics.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class failed_radius : MonoBehaviour
{
	
	
	[System.NonSerialized]
	public static bool spotted ;
	public	 GameObject	 player  ;
	[System.NonSerialized]
	public static bool fired;
	[System.NonSerialized]
	public static bool fired2;
	[System.NonSerialized]
	public static bool fired3;
	[System.NonSerialized]
	public static bool fired4;
	[System.NonSerialized]
	public static bool odpocitano;
	
	public failed_radius()
	{
	}
	
	  public virtual void  Start()
	{
		spotted = false;
		fired = false;
		fired2 = false;
		fired3 = false;
		fired4 = false;
		odpocitano = false;
		
	}
	
		public virtual void OnTriggerEnter( Collider other )
	{
	
	if(other.gameObject == player)
	{	
		spotted = true;
		StartCoroutine("Delay");
	}
	
	// While a flag is set, its timer cannot be restarted, so explosions arriving inside its window
	// do not extend it.
	if(other.gameObject.name == "gun_explosion(Clone)")
	{
			// PRVNI
		if(!fired)
		{	
			fired = true;
			
			StartCoroutine("AfterFire");
			
			print("VYBUCH !!!!!!!!!!!!!!!!!!!");
			
		}
		if(!fired2)
		{
			
			StartCoroutine("Wait2");
			
			fired2 = true;
				
			StartCoroutine("AfterFire2");
		
		}
		if(!fired3)
		{
			
			StartCoroutine("Wait3");
			
			fired3 = true;
			
			StartCoroutine("AfterFire3");
		
		}
		if(!fired4)
		{
			
			StartCoroutine("Wait4");
			
			fired4 = true;
			
			StartCoroutine("AfterFire4");
		
		}	
		
		
	}
	
	
	}

	public virtual IEnumerator Delay()
	{
		
		yield return new WaitForSeconds(1);
		
		// Destroying the object stops its running coroutines, so any AfterFire timer still pending
		// never clears its static flag or sets odpocitano.
		Destroy(gameObject);
	
	}
	
	public virtual IEnumerator Wait2()
	{
		
		yield return new WaitForSeconds(0.5f);
		
		
	}
	
	public virtual IEnumerator Wait3()
	{
		
		yield return new WaitForSeconds(0.8f);
		
		
	}
	
	public virtual IEnumerator Wait4()
	{
		
		yield return new WaitForSeconds(1.1f);
		
		
	}
	
	/// <summary>
	/// Example: an explosion at t=0 sets all four flags; fired2 clears at 7 s, fired at 8 s, fired3
	/// at 8.5 s and fired4 at 9.5 s, and odpocitano is true from 7 s on.
	/// </summary>
	public virtual IEnumerator AfterFire()
	{
		
		yield return new WaitForSeconds(8);
		
		fired = false;
		
		odpocitano = true;
		
		print("");
		
	}
	
	public virtual IEnumerator AfterFire2()
	{
		
		yield return new WaitForSeconds(7);
		
		fired2 = false;
		
		odpocitano = true;
		
	}
	
	public virtual IEnumerator AfterFire3()
	{
		
		yield return new WaitForSeconds(8.5f);
		
		fired3 = false;
		
		odpocitano = true;
		
	}
	
	public virtual IEnumerator AfterFire4()
	{
		
		yield return new WaitForSeconds(9.5f);
		
		fired4 = false;
		
		odpocitano = true;
		
	}
}
