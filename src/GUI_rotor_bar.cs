using System;
using UnityEngine;

[Serializable]
public class GUI_rotor_bar : MonoBehaviour
{
    public Texture2D rotor_bar;

    public virtual void Start()
    {
        if (UnityEngine.Screen.width == 0xa00)
        {
            guiTexture.pixelInset = new Rect(0f, 0f, 6f, 1000f);
        }
        else if (UnityEngine.Screen.width == 0x780)
        {
            guiTexture.pixelInset = new Rect(0f, 0f, 3f, 700f);
        }
        else if (UnityEngine.Screen.width == 0x500)
        {
            guiTexture.pixelInset = new Rect(0f, 0f, 3f, 500f);
        }
        else if (UnityEngine.Screen.width == 0x5a0)
        {
            guiTexture.pixelInset = new Rect(0f, 0f, 3f, 450f);
        }
        else if (UnityEngine.Screen.width == 0x400)
        {
            guiTexture.pixelInset = new Rect(0f, 0f, 3f, 400f);
        }
        else if (UnityEngine.Screen.width < 0x400)
        {
            guiTexture.pixelInset = new Rect(0f, 0f, 3f, 380f);
        }
    }

    public virtual void Awake()
    {
        guiTexture.texture = rotor_bar;
        guiTexture.enabled = true;
    }

    public virtual void Update()
    {
        var flag = true;
        if (Flir_script.inFlir == flag)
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
