/*
 * Shows a map note while the ground-hit distance from Dashboard_Gauges_Script is above 50 and
 * hides it otherwise. Once the shared showGUI flag turns true, it destroys its own object 0.2
 * seconds later. Start sizes and centres the inset for the screen width, then hides the texture
 * and clears the flag.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GUI_map_note : MonoBehaviour
{
    public Texture2D GUI_tex;
    public int number;
    [NonSerialized]
    public static bool showGUI;

    static GUI_map_note()
    {
    }

    public virtual void Start()
    {
        // Widths above 2000 get a 1024 by 512 inset centred by x = -512, and widths below 2000 get
        // 512 by 256 at x = -256. A width of exactly 2000 matches neither branch and keeps the
        // inset set in the scene.
        if (Screen.width > 2000)
        {
            Rect rect = guiTexture.pixelInset;
            rect.x = -512f;
            guiTexture.pixelInset = rect;
            rect = guiTexture.pixelInset;
            rect.y = 280f;
            guiTexture.pixelInset = rect;
            rect = guiTexture.pixelInset;
            rect.width = 1024f;
            guiTexture.pixelInset = rect;
            rect = guiTexture.pixelInset;
            rect.height = 512f;
            guiTexture.pixelInset = rect;
        }
        else if (Screen.width < 2000)
        {
            Rect rect2 = guiTexture.pixelInset;
            rect2.x = -256f;
            guiTexture.pixelInset = rect2;
            rect2 = guiTexture.pixelInset;
            rect2.y = 140f;
            guiTexture.pixelInset = rect2;
            rect2 = guiTexture.pixelInset;
            rect2.width = 512f;
            guiTexture.pixelInset = rect2;
            rect2 = guiTexture.pixelInset;
            rect2.height = 256f;
            guiTexture.pixelInset = rect2;
        }
        guiTexture.enabled = false;
        showGUI = false;
    }

    public virtual void Update()
    {
        // The test is negated, so only a distance above 50 shows the note: 60 shows it, while 50
        // or 30 hides it.
        if (!(Dashboard_Gauges_Script.groundHit.distance <= 50f))
        {
            guiTexture.texture = GUI_tex;
            guiTexture.enabled = true;
            if (showGUI)
            {
                // While showGUI stays true and the note is shown, Update starts a new coroutine
                // each frame, and each one waits 0.2 seconds before destroying the object.
                StartCoroutine(DestroyGUI());
            }
        }
        else
        {
            guiTexture.enabled = false;
        }
    }

    public virtual IEnumerator DestroyGUI()
    {
        yield return new WaitForSeconds(0.2f);
        UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
