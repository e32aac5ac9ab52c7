/*
 * Shows a minimap zoom-out button, sized for a few screen widths at start. While the game is
 * unpaused, the map is open and the view is third-person, each click on the button widens the
 * minimap camera; otherwise the button is hidden.
 */
using System;

[Serializable]
public class map_zoom_out : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture2D tex;
    public UnityEngine.Camera minimap_Camera;
    public map_zoom_out()
    {
    }

    public void Start()
    {
        // Only exact widths 1920 (96x96) and 1280, 1440 or 1024 (64x64) replace the inset. Any
        // other width keeps the inset set in the scene.
        if (UnityEngine.Screen.width == 1920) this.guiTexture.pixelInset = new UnityEngine.Rect(0, 0, 96f, 96f); else if (UnityEngine.Screen.width == 1280) this.guiTexture.pixelInset = new UnityEngine.Rect(0, 0, 64, 64); else if (UnityEngine.Screen.width == 1440) this.guiTexture.pixelInset = new UnityEngine.Rect(0, 0, 64, 64); else if (UnityEngine.Screen.width == 1024) this.guiTexture.pixelInset = new UnityEngine.Rect(0, 0, 64, 64);
        this.guiTexture.texture = this.tex;
        this.guiTexture.enabled = false;
    }

    public void LateUpdate()
    {
        if (!Pause_script.pauseValue) if (Map_script.showMap && Flir_script.inThird)
        {
            this.guiTexture.enabled = true;
            // A click adds 500 to the orthographic size only while it is below 5500. For example,
            // 5000 becomes 5500, and after that clicks change nothing.
            if (UnityEngine.Input.GetMouseButtonDown(0) && this.guiTexture.HitTest(UnityEngine.Input.mousePosition) && !(this.minimap_Camera.orthographicSize >= 5500)) this.minimap_Camera.orthographicSize = this.minimap_Camera.orthographicSize + 500;
        }
        else this.guiTexture.enabled = false; else this.guiTexture.enabled = false;
    }
}
