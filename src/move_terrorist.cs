/*
 * Prepares a terrorist's animations at wake. walk, die_spin and staying get layers 0 to 2, and
 * every clip loops except die_spin, which plays once.
 */
using System;

[Serializable]
public class move_terrorist : UnityEngine.MonoBehaviour
{
    public bool die_played;
    public move_terrorist()
    {
    }

    public void Awake()
    {
        this.die_played = false;
        this.animation["walk"].layer = 0;
        this.animation["die_spin"].layer = 1;
        this.animation["staying"].layer = 2;
        this.animation.wrapMode = UnityEngine.WrapMode.Loop;
        this.animation["die_spin"].wrapMode = UnityEngine.WrapMode.Once;
    }

    public void Update()
    {
    }
}
