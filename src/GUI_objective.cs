/*
 * Shows the objective texture only while Pause_script.pauseValue is true, checked every frame.
 * Awake hides it first, so nothing shows before the first Update.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_objective : MonoBehaviour
{
    public Texture2D objective;

    public virtual void Awake()
    {
        guiTexture.enabled = false;
        guiTexture.texture = objective;
        useGUILayout = false;
    }

    public virtual void Update()
    {
        if (!Pause_script.pauseValue)
        {
            guiTexture.enabled = false;
        }
        else
        {
            guiTexture.enabled = true;
        }
    }

    public virtual void Main()
    {
    }
}
