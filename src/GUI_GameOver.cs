/*
 * Shows a game over image two seconds after helicopter_script.crashedHelicopter becomes true; a
 * tap on it stores the current level name in Menu_controls.temp_load and loads temp_scene. Awake
 * hides the texture, sizes it by exact screen width and clears the crash flag in sim levels.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class GUI_GameOver : MonoBehaviour
{
    public Texture2D gameOverTexture;
    public GameObject reklama;
    [NonSerialized]
    public static bool gameOver;

    public virtual void Awake()
    {
        gameOver = false;
        guiTexture.texture = gameOverTexture;
        guiTexture.enabled = false;

        //if iPad Retina
        if (Screen.width == 1920) guiTexture.pixelInset = new Rect(0, 0, 600, 300);

        //if iPad 1 and 2
        else if (Screen.width == 1280) guiTexture.pixelInset = new Rect(0, 0, 400, 200);
        else if (Screen.width == 1440) guiTexture.pixelInset = new Rect(0, 0, 400, 200);
        else if (Screen.width == 1024) guiTexture.pixelInset = new Rect(0, 0, 400, 200);

        if (GUI_rotor.simLevel)
            helicopter_script.crashedHelicopter = false;
    }

    public virtual void Update()
    {
        if (helicopter_script.crashedHelicopter)
        {
            // Every frame before the texture appears starts another Delay, and each only enables
            // it, so it shows two seconds after the first.
            if (!guiTexture.enabled)
                StartCoroutine(Delay());				

            if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
            {
                Menu_controls.temp_load = Application.loadedLevelName;
                Application.LoadLevel("temp_scene");
            }	
        }
        else guiTexture.enabled = false;	
    }

    public virtual IEnumerator Delay()
    { 		
        yield return new WaitForSeconds(2);            	 	 	
        guiTexture.enabled = true;
    }	

    public virtual void Main()
    {
    }
}
