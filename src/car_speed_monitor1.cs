/*
 * Ends a timed section. When the player enters, it compares the elapsed time with this object's
 * name as a limit, starts the manage_animation move if the time is within the limit, and then
 * always clears the timer.
 */
using UnityEngine;

public class car_speed_monitor1 : MonoBehaviour {
	public static Vector3 rotation;
	public Transform destination;

    void OnTriggerEnter(Collider other)
    {
            if (other.gameObject.tag == "Player")
            {
            rotation = other.transform.position;
            print("secondtime" + car_speed_monitor.time);
                // The object's name must be an integer, or int.Parse throws. For example, with the
                // name "5", a time of 4.2 passes.
                if (car_speed_monitor.time <= (int.Parse(name)) )
                {
                manage_animation.set_point(other.transform.position, destination.position, other.GetComponent<parent_follower>());
                
                }
            // The reset happens whether or not the limit was met, so every pass starts a fresh
            // timing.
            car_speed_monitor.reset();
            }
    }
   
}
