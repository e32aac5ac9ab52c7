/*
 * Shows the bingo_note texture on this object's GUI texture at start, then after five seconds
 * destroys the object and clears Dashboard_Gauges_Script.bingo.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class bingo_fuel : MonoBehaviour
{
	
	public bingo_fuel()
	{
	}
	
	public	 Texture2D	 bingo_note ;
	
	
	
	public virtual void  Start()
	{
		base.guiTexture.enabled = true;
		
		base.guiTexture.texture = bingo_note;
		
		
		StartCoroutine("DestroyBingo");
		
	}
	
	public virtual IEnumerator  DestroyBingo()
	{
		yield return new WaitForSeconds(5);
		Destroy(gameObject);
		
		Dashboard_Gauges_Script.bingo = false;
		
	}
	
}
