/*
 * Drives the simulation button of a menu. Awake clears the static flags flySimulation and
 * inMissions and UnibillDemo.game_started, and unpauses audio at full volume. Start rescales the
 * button for a few screen widths. Update redraws the button each frame; on a click it plays its
 * sound, sets inMissions and game_started and loads the missions scene.
 */
using System;

[Serializable]
public class missions_btn : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture2D simulation;
    public UnityEngine.Texture2D simulation_tapped;
    [NonSerialized]
    public static bool flySimulation;
    [NonSerialized]
    public static bool ready;
    /// <summary>
    /// Set true only by a click on this button; Awake sets it back to false when the object wakes.
    /// </summary>
    [NonSerialized]
    public static bool inMissions;
    public missions_btn()
    {
    }

    public void Start()
    {
        float width = 0;
        float height = 0;
        // The scene's inset size is captured before any change, so every branch scales from the
        // original size.
        width = this.guiTexture.pixelInset.width;
        height = this.guiTexture.pixelInset.height;
        UnityEngine.Rect inset;
        UnityEngine.Vector3 position;
        // Widths above 2000 double both sides, so 100x50 becomes 200x100. Widths 1136 and 960
        // shrink both sides to 95% and move the button to vertical position 0.37.
        if (UnityEngine.Screen.width > 2000)
        {
            inset = this.guiTexture.pixelInset;
            inset.width = width * 2;
            this.guiTexture.pixelInset = inset;
            inset = this.guiTexture.pixelInset;
            inset.height = height * 2;
            this.guiTexture.pixelInset = inset;
        }
        if (UnityEngine.Screen.width == 1136)
        {
            inset = this.guiTexture.pixelInset;
            inset.width = width * 0.95f;
            this.guiTexture.pixelInset = inset;
            inset = this.guiTexture.pixelInset;
            inset.height = height * 0.95f;
            this.guiTexture.pixelInset = inset;
            position = this.transform.position;
            position.y = 0.37f;
            this.transform.position = position;
        }
        if (UnityEngine.Screen.width == 960)
        {
            inset = this.guiTexture.pixelInset;
            inset.width = width * 0.95f;
            this.guiTexture.pixelInset = inset;
            inset = this.guiTexture.pixelInset;
            inset.height = height * 0.95f;
            this.guiTexture.pixelInset = inset;
            position = this.transform.position;
            position.y = 0.37f;
            this.transform.position = position;
        }
    }

    public void Awake()
    {
        this.guiTexture.enabled = true;
        this.guiTexture.texture = this.simulation;
        missions_btn.flySimulation = false;
        UnibillDemo.game_started = false;
        UnityEngine.AudioListener.pause = false;
        UnityEngine.AudioListener.volume = 1;
        missions_btn.inMissions = false;
    }

    public void Update()
    {
        this.guiTexture.enabled = true;
        // The normal texture is restored every frame, so the tapped texture set on a click lasts
        // until the next frame at most.
        this.guiTexture.texture = this.simulation;
        if (UnityEngine.Input.GetMouseButtonDown(0) && this.guiTexture.HitTest(UnityEngine.Input.mousePosition))
        {
            this.audio.Play();
            this.guiTexture.texture = this.simulation_tapped;
            missions_btn.inMissions = true;
            UnityEngine.Application.LoadLevel("missions");
            UnibillDemo.game_started = true;
        }
    }
}
