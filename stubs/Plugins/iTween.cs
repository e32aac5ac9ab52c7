// Stand-in for the iTween tween plug-in: the scripts only stop the tweens of an object, and none are started here.
using UnityEngine;

public class iTween : MonoBehaviour
{
    // Stops the tweens on that object: the iTween components it carries.
    public static void Stop(GameObject target)
    {
        foreach (var tween in target.GetComponents(typeof(iTween))) Destroy(tween);
    }
}
