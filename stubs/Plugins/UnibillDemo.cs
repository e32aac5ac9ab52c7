// Stand-in for the Unibill billing plug-in's demo script: the menus only set its static game_started.
public class UnibillDemo : UnityEngine.MonoBehaviour
{
    public static bool game_started;
}
