/*
 * Resets a terrorist's flags and sets its animation layers and wrap modes at wake. After
 * die_played turns true, it waits one second, then turns the rigidbody's active flag off and sets
 * dead.
 */
using System;

[Serializable]
public class move_terrorist_3 : UnityEngine.MonoBehaviour
{
    public bool die_played;
    public bool squak_played;
    public bool staying;
    public bool dead;
    public move_terrorist_3()
    {
        this.staying = true;
    }

    public void Awake()
    {
        this.die_played = false;
        this.squak_played = false;
        this.dead = false;
        this.animation["die_spin"].layer = 1;
        this.animation.wrapMode = UnityEngine.WrapMode.Loop;
        this.animation["die_spin"].wrapMode = UnityEngine.WrapMode.Once;
        this.animation["stand_to_squak"].wrapMode = UnityEngine.WrapMode.Once;
        this.animation["squak_to_stand"].wrapMode = UnityEngine.WrapMode.Once;
        this.animation["hide"].wrapMode = UnityEngine.WrapMode.Once;
        // Only die_spin (layer 1) and walk (layer 2) get explicit layers. die_spin and the squak
        // and hide transitions play once.
        this.animation["walk"].layer = 2;
    }

    public void LateUpdate()
    {
        // Delay's dead check runs before its wait, so every call started during that first second
        // passes it and finishes.
        if (this.die_played) this.StartCoroutine(this.Delay());
    }

    public System.Collections.IEnumerator Delay()
    {
        if (!this.dead)
        {
            yield return new UnityEngine.WaitForSeconds(1);
            this.rigidbody.active = false;
            this.dead = true;
        }
    }
}
