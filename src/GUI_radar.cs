/*
 * Holds a radar texture and a beep sound. Delay plays the beep and shows the texture after two
 * seconds, then hides the texture five seconds later. Awake starts with the texture hidden and
 * both flags false.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GUI_radar : MonoBehaviour
{
    public Texture2D guiRadar;
    public AudioSource audioBeep;
    public bool show;
    public bool shown;

    public virtual void Awake()
    {
        useGUILayout = false;
        guiTexture.enabled = false;
        show = false;
        shown = false;
    }

    public virtual IEnumerator Delay()
    {
        yield return new WaitForSeconds(2f);
        audioBeep.Play();
        guiTexture.enabled = true;
        guiTexture.texture = guiRadar;
        show = true;
        yield return null;
        // show stays true after the texture is hidden again; only Awake sets it back to false.
        yield return new WaitForSeconds(5f);
        guiTexture.enabled = false;
        yield return null;
    }

    public virtual void Main()
    {
    }
}
