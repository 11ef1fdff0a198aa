using UnityEngine;
using UnityEngine.SceneManagement;

public class destination : MonoBehaviour {

	/// <summary>
	/// Only logs the current time when a Player-tagged object arrives. It changes no state.
	/// </summary>
	void OnTriggerEnter(Collider other){
        //log the finish time when hit with object with this tag label
        if (other.gameObject.tag =="Player") {
            print("finish" + car_speed_monitor.time);
        }

	}
}
