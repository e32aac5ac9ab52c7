/*
 * Shows a one-time FLIR tutorial hint once NOTE_refuel.refuel_gone is set, fading it in over two
 * seconds and holding pause_camera_switch true while it is up. A tap on it, or a 20 second timeout
 * from Delay, sets flir_gone and runs Wait, which fades it out, clears pause_camera_switch and
 * destroys the object. Awake also resets the gone flags of the other tutorial notes.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class GUI_FLIR_tutorial : MonoBehaviour
{
    public Texture2D tex;
    private bool show;	

    [NonSerialized]
    public static bool flir_gone;
    private bool delayed;
    [NonSerialized]
    public static bool pause_camera_switch;
    /// <summary>
    /// Width and height are read before any change, so the Retina branch doubles the editor size
    /// (256 becomes 512); the iPhone 5 branch keeps the size and moves the object to viewport point
    /// 0.15, 0.05.
    /// </summary>
    public virtual void Start()
    {
        float width = guiTexture.pixelInset.width;
        float height = guiTexture.pixelInset.height;

        //if Retina iPad
        if (Screen.width > 2000)
        {                
            Rect inset = guiTexture.pixelInset;
            inset.width = width * 2;
            inset.height = height * 2;
            guiTexture.pixelInset = inset;
        }	

        //if iPhone5
        if (Screen.width == 1136)
        {
            Rect inset = guiTexture.pixelInset;
            inset.width = width * 1;
            inset.height = height * 1;
            guiTexture.pixelInset = inset;

			Vector3 position = transform.position;
			position.x = 0.15f;
			position.y = 0.05f;
			transform.position = position;
        }	

        guiTexture.texture = tex;
        Color color = guiTexture.color;
        // Alpha starts at zero so the hint stays invisible until the fade-in runs.
        color.a = 0;
        guiTexture.color = color;
    }

    /// <summary>
    /// These flags are static and outlive a scene load, so they are reset here each time this
    /// object wakes.
    /// </summary>
    public virtual void Awake()
    {
        NOTE_hover.hover_gone = false;
        NOTE_pedals.pedals_gone = false;
        NOTE_control.controls_gone = false;
        NOTE_views.views_gone = false;
        flir_gone = false;
        delayed = false;
        show = false;
    }

    public virtual void Update()
    {
        if (NOTE_refuel.refuel_gone)
        {
            // show makes the fade-in, the camera pause and the 20 second timer start only once.
            if (show == false)
            {
                StartCoroutine(Fade(0, 1, 2));
                pause_camera_switch = true;
                show = true;
                StartCoroutine(Delay());
            }
        }
        if (show)
            if (delayed == false)
            {
                // flir_gone makes a tap trigger Wait only once; taps stop counting once the
                // timeout has fired.
                if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition) && flir_gone == false)
                {
                    flir_gone = true;
				 	StartCoroutine(Wait());
                }				
            }
        // After 20 seconds without a tap, the hint fades out and is removed as if tapped.
        if (delayed && flir_gone == false)
        {
            flir_gone = true;
            StartCoroutine(Fade(1, 0, 2));
			StartCoroutine(Wait());
        }
    }

    public virtual IEnumerator Fade(float startLevel, float endLevel, float duration)
    {        
        // t grows by deltaTime / duration each frame; with duration 2 at 60 frames per second that
        // is about 0.0083 per frame, so about 120 frames.
        float speed = 1.0f / duration;
        float t = 0;
        while (t < 1.0f)
        {            
            Color color = guiTexture.color;
            color.a = Mathf.Lerp(startLevel, endLevel, t);
            guiTexture.color = color;
            yield return null;
            t += Time.deltaTime * speed;
        }
    }

    public virtual IEnumerator Delay()
    {		
        yield return new WaitForSeconds(20); 
        delayed = true;
        yield return null;
    }

    public virtual IEnumerator Wait()
    {
		// Yielding on the fade makes the flag reset and destruction wait for the two second
		// fade-out.
		yield return StartCoroutine(Fade(1, 0, 2));
        pause_camera_switch = false;
        Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
