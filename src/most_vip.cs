/*
 * Marks an objective done once the first six enemy slots are destroyed and the last four no longer
 * have a rigidbody. It then sets waypoint 3 reached and the waypoint number to 4.
 */
using System;

[Serializable]
public class most_vip : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject[] enemy;
    [NonSerialized]
    public static bool splneno;
    public most_vip()
    {
    }

    public void Start()
    {
        most_vip.splneno = false;
    }

    public void Update()
    {
        // The array needs at least ten entries, and slots 6 to 9 must still exist, because their
        // rigidbody is read.
        if (!most_vip.splneno) if (this.enemy[0] == null && this.enemy[1] == null && this.enemy[2] == null && this.enemy[3] == null && this.enemy[4] == null && this.enemy[5] == null && !this.enemy[6].rigidbody && !this.enemy[7].rigidbody && !this.enemy[8].rigidbody && !this.enemy[9].rigidbody)
        {
            most_vip.splneno = true;
            target_waypoint.waypoint3_reached = true;
            target_waypoint.waypoint_nr = 4;
        }
        else most_vip.splneno = false;
    }
}
