/*
 * Provides an on-screen engine start and stop toggle. Awake resets shared flight state: the
 * engine, crash, game-over and FLIR flags, plus paka.hodnota set to 0.3. Start sizes the button by
 * screen width. Update shows the button only when there is no crash or game over, the view is not
 * FLIR and paka.hodnota is below 0.35. A tap flips engineOff, plays the click sound, and starts or
 * stops the start-up sound.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class engine_button : MonoBehaviour
{
	
	public	UnityEngine.Texture2D  Off_texture ;
	public	UnityEngine.Texture2D  On_texture;
	[System.NonSerialized]
	public static bool engineOff ;
	[System.NonSerialized]
	public static bool starting;
	[System.NonSerialized]
	public static bool rotationTurningOff;
	public	AudioSource  startUp_sound;
	public	AudioSource  engineSoundLoop;
	
	
	public engine_button()
	{
	}
	
	public virtual void  Awake()
	{
		useGUILayout = false;
		base.GetComponent<GUITexture>().enabled = true;	
		
		base.guiTexture.texture = On_texture;
		
		engineOff = false;
		starting = false;
		rotationTurningOff = false;
		
		// These statics belong to other classes; resetting them here makes a reloaded scene begin
		// uncrashed, not game over, and out of FLIR.
		helicopter_script.crashedHelicopter = false;
		GUI_GameOver.gameOver = false;		

		Flir_script.inFlir = false;
		
		// 0.3 is below the 0.35 limit checked in Update, so the button starts visible.
		paka.hodnota = 0.3f;
	}
	
	
	public virtual void  Start()
	{
		
		// Widths are matched exactly: 1366, for example, matches no branch and keeps the scene's
		// inset, while anything under 1024 gets the 80x80 button shifted 20 pixels right.
		if(UnityEngine.Screen.width == 2560)
		{
			guiTexture.pixelInset =   new Rect(0,0,160,160);
		}
		else if(UnityEngine.Screen.width == 1920)
		{
			guiTexture.pixelInset =   new Rect(0,0,120,120);
		}
        else if(UnityEngine.Screen.width == 1280)
        {
            guiTexture.pixelInset =   new Rect(0,0,80,80);
        }
        else if(UnityEngine.Screen.width == 1440)
        {
            guiTexture.pixelInset =   new Rect(0,0,80,80);
        }
        else if(UnityEngine.Screen.width == 1024)
        {
            guiTexture.pixelInset =   new Rect(0,0,80,80);
        }
		else if(UnityEngine.Screen.width < 1024)
		{
			guiTexture.pixelInset =   new Rect(20,0,80,80);
		}
		
	}
	
	 // Update is called once per frame
    public virtual void Update()
    {
		if(GUI_GameOver.gameOver == false && helicopter_script.crashedHelicopter == false)
		{
			
			
			// At paka.hodnota 0.35 or above the button is hidden and taps are ignored.
			if(paka.hodnota < 0.35f)
			{
				if(Flir_script.inFlir == false)
				{
					base.GetComponent<GUITexture>().enabled = true;
				}
				else
				{
					base.GetComponent<GUITexture>().enabled = false;
				}
				
				
				if(engineOff)
				{
					base.guiTexture.texture = Off_texture;		
			
					if (Input.GetMouseButtonDown (0) && guiTexture.HitTest( Input.mousePosition ) && Flir_script.inFlir == false)
            		{
                	engineOff = false;
					
					GetComponent<AudioSource>().Play();
					
					
					// A start sets starting; a stop clears it and sets rotationTurningOff, which
					// this class clears only in Awake.
					starting = true;
					
					startUp_sound.Play();
					
            		}
				
				
				
				}
				else
				{
					base.guiTexture.texture = On_texture;
					//zastavuje
					
					
					if (Input.GetMouseButtonDown (0) && guiTexture.HitTest( Input.mousePosition ) && Flir_script.inFlir == false)
            		{
                	engineOff = true;
					
					GetComponent<AudioSource>().Play();
					
					
					starting = false;
					
					rotationTurningOff = true;
					
					startUp_sound.Stop();
					
            		}
					
				}
		}
		else
		{
			
			base.guiTexture.enabled = false;
			
		}
		
		
		}
		else
		{
			base.guiTexture.enabled = false;
			
		}
		
		
    }
	
	/// <summary>
	/// Plays engineSoundLoop once, 90 seconds after the coroutine is started.
	/// </summary>
	public virtual IEnumerator Delay()
	{
		
		yield return new WaitForSeconds(90);
		
		engineSoundLoop.Play();
		
		yield return null;
			
	}
	
}
