using System;
using UnityEngine;

/// <summary>
/// Holds two scene references only; its Update does nothing.
/// </summary>
[System.Serializable]
public class crosshair : MonoBehaviour
{
	
	public	GameObject  gun_Emitter_Object;
	public	GameObject  targetpoint;
	
	public crosshair()
	{
	}
	
	// Update is called once per frame
    public virtual void  Update()
    {
    }
	
	
}
