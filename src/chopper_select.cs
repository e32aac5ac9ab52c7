using System;
using UnityEngine;


/// <summary>
/// Holds inspector references and static selection state only; Awake and Update do nothing.
/// </summary>
[System.Serializable]
public class chopper_select : MonoBehaviour
{
	
	public Texture2D btnTex;
	
	[System.NonSerialized]
	public static bool show;
	public AudioClip click;
	[System.NonSerialized]
	public static int chopper;
	public	GameObject  SlideMenu;
	
	public chopper_select()
	{
	}
	
	// Use this for initialization
	public virtual void  Awake()
	{
		
	}
	
	 // Update is called once per frame
    public virtual void Update()
    {

    }
}
