/*
 * Shows a square button while in the cockpit and while the helicopter has not crashed. A click on
 * it turns the static click flag on for about 0.05 seconds. Start sizes the inset and assigns the
 * texture, and Update then shows or hides the button each frame and tests mouse presses against
 * it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GUI_pilot_change : MonoBehaviour
{
    public Texture2D tex;
    [NonSerialized]
    public static bool click;

    static GUI_pilot_change()
    {
    }

    public virtual void Start()
    {
        // Widths above 2000 use 160 by 160, and every other width, including exactly 1024, uses 80
        // by 80.
        if (Screen.width > 2000)
        {
            Rect rect = guiTexture.pixelInset;
            rect.width = 160f;
            guiTexture.pixelInset = rect;
            rect = guiTexture.pixelInset;
            rect.height = 160f;
            guiTexture.pixelInset = rect;
        }
        else if (Screen.width == 1024)
        {
            Rect rect2 = guiTexture.pixelInset;
            rect2.width = 80f;
            guiTexture.pixelInset = rect2;
            rect2 = guiTexture.pixelInset;
            rect2.height = 80f;
            guiTexture.pixelInset = rect2;
        }
        else
        {
            Rect rect3 = guiTexture.pixelInset;
            rect3.width = 80f;
            guiTexture.pixelInset = rect3;
            rect3 = guiTexture.pixelInset;
            rect3.height = 80f;
            guiTexture.pixelInset = rect3;
        }
        guiTexture.texture = tex;
    }

    public virtual void Update()
    {
        if (Flir_script.inCockpit && !helicopter_script.crashedHelicopter)
        {
            guiTexture.enabled = true;
            // GetMouseButtonDown is true only on the frame of the press, so one click starts one
            // Delay coroutine.
            if ((Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)))
            {
                click = true;
                StartCoroutine(Delay());
            }
        }
        else
        {
            guiTexture.enabled = false;
        }
    }

    public virtual IEnumerator Delay()
    {
        // WaitForSeconds uses scaled time, so while the time scale is 0 the flag stays true until
        // time resumes.
        yield return new WaitForSeconds(0.05f);
        click = false;
        yield return null;
    }

    public virtual void Main()
    {
    }
}
