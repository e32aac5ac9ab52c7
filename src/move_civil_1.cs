/*
 * Sets up a civilian's animation layers and wrap modes at wake. Once die_played is true, it marks
 * the civilian dead one second later.
 */
using System;

[Serializable]
public class move_civil_1 : UnityEngine.MonoBehaviour
{
    public bool die_played;
    public bool dead;
    public move_civil_1()
    {
    }

    public void Awake()
    {
        this.die_played = false;
        this.dead = false;
        this.animation["walking"].layer = 0;
        // die has the highest layer, 7, so it overrides the other clips while it plays. Only die
        // and sit play once; the rest loop.
        this.animation["die"].layer = 7;
        this.animation["stay_free"].layer = 2;
        this.animation["talking"].layer = 3;
        this.animation["sit"].layer = 4;
        this.animation["boring"].layer = 5;
        this.animation["looking_around"].layer = 6;
        this.animation.wrapMode = UnityEngine.WrapMode.Loop;
        this.animation["die"].wrapMode = UnityEngine.WrapMode.Once;
        this.animation["sit"].wrapMode = UnityEngine.WrapMode.Once;
    }

    public void Update()
    {
    }

    public void LateUpdate()
    {
        // A new Delay starts every frame while die_played is true and dead is still false, so
        // several can wait at once. Each of them only sets dead.
        if (this.die_played) this.StartCoroutine(this.Delay());
    }

    public System.Collections.IEnumerator Delay()
    {
        if (!this.dead)
        {
            yield return new UnityEngine.WaitForSeconds(1);
            this.dead = true;
        }
    }
}
