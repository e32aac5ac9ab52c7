/*
 * On the four listed Nevada1 levels, waking freezes game time and shows a pause note. The game
 * resumes on a mouse click during the tutorial or after five real seconds. The static
 * guiPauseNotePaused flag tells Update and Delay whether the note is still up, so whichever ends
 * it first stops the other from acting.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GUI_pause_note : MonoBehaviour
{
    public Texture2D guiPauseNote;
    [NonSerialized]
    public static bool guiPauseNotePaused;

    public virtual void Awake()
    {
        useGUILayout = false;
        if ((((UnityEngine.Application.loadedLevelName == "Nevada1") || (UnityEngine.Application.loadedLevelName == "Nevada1_arcade")) || (UnityEngine.Application.loadedLevelName == "LO_Nevada1")) || (UnityEngine.Application.loadedLevelName == "LO_Nevada1_arcade"))
        {
            guiPauseNotePaused = true;
            guiTexture.enabled = true;
            guiTexture.texture = guiPauseNote;
            // With a time scale of 0, scaled waits would never end, so Delay counts with
            // realtimeSinceStartup instead.
            Time.timeScale = 0f;
            StartCoroutine(Delay());
        }
        else
        {
            guiPauseNotePaused = false;
        }
    }

    public virtual void Update()
    {
        if (Tutorial.tutorialOn)
        {
            if (guiPauseNotePaused && Input.GetMouseButtonDown(0))
            {
                Time.timeScale = 1f;
                guiTexture.enabled = false;
                guiPauseNotePaused= false;
            }
        }
        else
        {
            // Outside the tutorial only the texture is hidden; the time scale and flag stay as
            // they are until Delay resets them.
            guiTexture.enabled = false;
        }
    }

    public virtual IEnumerator Delay()
    {
        float end = Time.realtimeSinceStartup + 5f;
        while (Time.realtimeSinceStartup < end) yield return null;
        // If a click already resumed the game, the coroutine exits without touching the time scale
        // or the texture.
        if (guiPauseNotePaused == false) yield break;
        Time.timeScale = 1f;
        guiTexture.enabled = false;
        guiPauseNotePaused = false;
        yield return null;
    }

    public virtual void Main()
    {
    }
}
