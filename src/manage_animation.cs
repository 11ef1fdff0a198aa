using UnityEngine;

public class manage_animation : MonoBehaviour {

    
  private static Transform me;
  private static float scale_z;

    /// <summary>
    /// Stretches the marker's z scale from point1 to point2, assuming a unit length of 50; with z
    /// scale 2 at Start and a distance of 100, z becomes 0.5 * 2 = 1.
    /// </summary>
    public static void set_point(Vector3 point1, Vector3 point2,parent_follower p)       
    {
        p.setup(me.GetChild(0));
        me.position = point1;
        me.LookAt(point2);
        Vector3 scale = me.localScale;
        scale.z = (1 / scale_z);
        scale.z = scale.z * (Vector3.Distance(point1, point2)/50);
        me.localScale = scale;
        p.destination = point2;

    }

    void Start()
    {
        me = this.transform;
        scale_z = me.localScale.z;
    }

    void Update()
    {
        // Counts frames, not seconds, so the value depends on frame rate.
        if (car_speed_monitor.start_timer)
        {
            car_speed_monitor.time++;
        }
    }


}
