/*
 * Shows the tutorial pedals note. Once tilt_note_side reports its note gone, the texture appears
 * after two seconds and is hidden about seven seconds later, and pedals_note_gone is set for the
 * next step. Leaving the tutorial hides the texture.
 */
using System;

[Serializable]
public class pedals_note : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture2D ada;
    public bool pedals_note_show;
    [NonSerialized]
    public static bool pedals_note_gone;
    public pedals_note()
    {
    }

    public void Awake()
    {
        this.guiTexture.enabled = false;
        this.pedals_note_show = false;
        pedals_note.pedals_note_gone = false;
    }

    public void Update()
    {
        if (Tutorial.tutorialOn)
        {
            if (tilt_note_side.tilt_side_note_gone)
            {
                // Delay is started every frame until pedals_note_show turns true, and
                // PedalsNoteTurnOff every frame after that. The repeated coroutines all repeat the
                // same show, hide and flag steps.
                this.StartCoroutine(this.Delay());
                if (this.pedals_note_show) this.StartCoroutine(this.PedalsNoteTurnOff());
            }
        }
        else this.guiTexture.enabled = false;
    }

    public System.Collections.IEnumerator Delay()
    {
        if (!this.pedals_note_show)
        {
            yield return new UnityEngine.WaitForSeconds(2);
            this.guiTexture.enabled = true;
            this.guiTexture.texture = this.ada;
            yield return null;
            // The show flag is set one frame after the texture appears.
            this.pedals_note_show = true;
        }
    }

    public System.Collections.IEnumerator PedalsNoteTurnOff()
    {
        yield return new UnityEngine.WaitForSeconds(7);
        this.guiTexture.enabled = false;
        yield return null;
        pedals_note.pedals_note_gone = true;
    }
}
