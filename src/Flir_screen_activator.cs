/*
 * Keeps a screen object and its camera active only while Flir_script.inCockpit is true. Both are
 * hidden at start, and every frame after that they mirror the flag.
 */
using System;

[Serializable]
public class Flir_screen_activator : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject flirScreen;
	public UnityEngine.GameObject flirScreenCamera;
	public Flir_screen_activator()
	{
	}
	public virtual void Start()
	{
		// Both start hidden so nothing shows before the first Update reads the flag.
		this.flirScreen.active = false;
		this.flirScreenCamera.active = false;
	}
	public virtual void Update()
	{
		if (Flir_script.inCockpit)
		{
			this.flirScreen.active = true;
			this.flirScreenCamera.active = true;
		}
		else
		{
			this.flirScreen.active = false;
			this.flirScreenCamera.active = false;
		}
	}
	public virtual void Main()
	{
	}
}
