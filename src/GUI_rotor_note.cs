/*
 * Shows a rotor hint during the tutorial once the calibrate note is dismissed, and hides it for
 * good when rotor velocity equals exactly 0.4. guiRotor_clicked works as a latch. It is set when
 * the note is first shown, so the note is not re-shown every frame. Pausing while the note is
 * visible clears it, so the note reappears after unpausing.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GUI_rotor_note : MonoBehaviour
{
    public Texture2D guiRotor_note;
    [NonSerialized]
    public static bool guiRotor_note_cancel;
    [NonSerialized]
    public static bool guiRotor_clicked;

    public virtual void Awake()
    {
        guiRotor_note_cancel = false;
        guiRotor_clicked = false;
        guiTexture.enabled = false;
        useGUILayout = false;
    }

    public virtual void Update()
    {
        if (Tutorial.tutorialOn)
        {
            if (GUI_calibrate_note.calibrateNoteCancel)
            {
                if (!Pause_script.pauseValue)
                {
                    if (!guiRotor_clicked)
                    {
                        guiTexture.enabled = true;
                        guiTexture.texture = guiRotor_note;
                        guiRotor_clicked = true;
                    }
                }
                else
                {
                    if (guiTexture.enabled) guiRotor_clicked = false;
                    guiTexture.enabled = false;
                }
                // This check runs after the pause branch, so on the same frame its hide and latch
                // win over any show above.
                if (helicopter_script.rotor_Velocity == 0.4f)
                {
                    guiRotor_clicked = true;
                    guiRotor_note_cancel = true;
                    guiTexture.enabled = false;
                }
                else if (!(Dashboard_Gauges_Script.groundHit.distance <= 1f))
                {
                    guiTexture.enabled = false;
                }
            }
            else
            {
                guiTexture.enabled = false;
            }
        }
        else
        {
            guiTexture.enabled = false;
        }
    }

    public virtual IEnumerator Delay()
    {
        yield return new WaitForSeconds(0f);
        guiTexture.enabled = true;
        guiTexture.texture = guiRotor_note;
        yield return null;
    }

    public virtual void Main()
    {
    }
}
