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
    public virtual void Start()
    {
        float temp_01;
        temp_01 = guiTexture.pixelInset.width;

        float temp_02;
        temp_02 = guiTexture.pixelInset.height;

        //if Retina iPad
        if (Screen.width > 2000)
        {                
            float temp_03 = temp_01 * 2;
            Rect temp_11 = guiTexture.pixelInset; float temp_12 = temp_11.width = temp_03; guiTexture.pixelInset = temp_11;
            float temp_04 = temp_02 * 2;
            Rect temp_13 = guiTexture.pixelInset; float temp_14 = temp_13.height = temp_04; guiTexture.pixelInset = temp_13;
        }	

        //if iPhone5
        if (Screen.width == 1136)
        {
            float temp_05 = temp_01 * 1;
            Rect temp_15 = guiTexture.pixelInset; float temp_16 = temp_15.width = temp_05; guiTexture.pixelInset = temp_15;
            float temp_06 = temp_02 * 1;
            Rect temp_17 = guiTexture.pixelInset; float temp_18 = temp_17.height = temp_06; guiTexture.pixelInset = temp_17;

			float temp_07 = 0.15f;
			Vector3 temp_19 = transform.position;  float temp_20 = temp_19.x = temp_07; transform.position = temp_19;
			float temp_08 = 0.05f;
			Vector3 temp_21 = transform.position;  float temp_22 = temp_21.y = temp_08; transform.position = temp_21;
        }	

        guiTexture.texture = tex;
        float temp_09 = 0;
        Color temp_23 = guiTexture.color; float temp_24 = temp_23.a = temp_09; guiTexture.color = temp_23;
    }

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
        bool temp_01 = true;
        if (NOTE_refuel.refuel_gone == temp_01)
        {
            if (show == false)
            {
                StartCoroutine(Fade(0, 1, 2));
                pause_camera_switch = true;
                show = true;
                StartCoroutine(Delay());
            }
        }
        if (show == temp_01)
            if (delayed == false)
            {
                if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition) && flir_gone == false)
                {
                    flir_gone = true;
				 	StartCoroutine(Wait());
                }				
            }
        if (delayed == temp_01 && flir_gone == false)
        {
            flir_gone = true;
            StartCoroutine(Fade(1, 0, 2));
			StartCoroutine(Wait());
        }
    }

    public virtual IEnumerator Fade(float startLevel, float endLevel, float duration)
    {        
        float speed = 1.0f / duration;
        float t = 0;
        while (t < 1.0f)
        {            
            float temp_09 = Mathf.Lerp(startLevel, endLevel, t);
            Color temp_11 = guiTexture.color; float temp_12 = temp_11.a = temp_09; guiTexture.color = temp_11;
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
		yield return StartCoroutine(Fade(1, 0, 2));
        pause_camera_switch = false;
        Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
