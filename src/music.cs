/*
 * Keeps a single music object alive across scene loads. A later copy destroys itself at wake. The
 * kept copy destroys itself once Menu_controls.stopMusic or variables_reset.musicPlay turns music
 * off.
 */
using System;

[Serializable]
public class music : UnityEngine.MonoBehaviour
{
    [NonSerialized]
    private static music instance;
    public music()
    {
    }

    public static music GetInstance()
    {
        return music.instance;
    }

    public void Awake()
    {
        // stopMusic is cleared on every wake, including for copies that are about to be destroyed.
        Menu_controls.stopMusic = false;
        if (music.instance != null && music.instance != this) UnityEngine.Object.Destroy(this.gameObject); else
        {
            music.instance = this;
            UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
        }
    }

    public void Update()
    {
        if (Menu_controls.stopMusic) variables_reset.musicPlay = false;
        if (!variables_reset.musicPlay) UnityEngine.Object.Destroy(this.gameObject); else music.instance = this;
    }
}
