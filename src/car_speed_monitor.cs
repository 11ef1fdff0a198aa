/*
 * Marks the start of a timed section. When the player enters, it sets start_timer and records the
 * player's position. The time value is read by car_speed_monitor1, and reset clears it.
 */
using UnityEngine;

public class car_speed_monitor : MonoBehaviour
{

  public static float time = 0;
  public static bool start_timer;
  public static Vector3 rotation;
   
  // Use this for initialization
  void Start () {
     time = 0.0f;
  }
  public static void reset()
  {
        time = 0.0f;
        start_timer = false;

  }
    void OnTriggerEnter(Collider other)
    {
      if (other.gameObject.tag == "Player")
      {
            print("first"+time);
            start_timer = true;
            rotation = other.transform.position;

      }
    }
}
