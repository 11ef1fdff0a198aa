/*
 * Saves the player's control choice in PlayerPrefs under "mycontrols" (0 tap, 1 steer, 2 tilt) and
 * marks the choice by turning on the second child of the matching icon. Start marks the saved
 * choice. Each button method saves its number, hides the other two markers and shows its own.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class game_control_switch : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // With no saved key GetInt returns 0, so tap is marked by default, and a value outside 0
        // to 2 marks nothing.
        int n = PlayerPrefs.GetInt("mycontrols");

		if( n == 0) {
			GameObject.Find ("tap_control_icon").transform.GetChild (1).gameObject.SetActive (true);
			} else if (n == 1) {
			GameObject.Find ("steer_control_icon").transform.GetChild (1).gameObject.SetActive (true);
		}else if (n == 2) {
			GameObject.Find ("tilt_control_icon").transform.GetChild (1).gameObject.SetActive (true);
		}
	}

public void button_control() {
    PlayerPrefs.SetInt("mycontrols", 0);

		GameObject.Find ("tilt_control_icon").transform.GetChild(1).gameObject.SetActive (false);
		GameObject.Find ("steer_control_icon").transform.GetChild(1).gameObject.SetActive (false);
		GameObject.Find ("tap_control_icon").transform.GetChild(1).gameObject.SetActive (true);


	}

public void steer_control() {
    PlayerPrefs.SetInt("mycontrols", 1);


 
		GameObject.Find ("tilt_control_icon").transform.GetChild(1).gameObject.SetActive (false);
		GameObject.Find ("tap_control_icon").transform.GetChild(1).gameObject.SetActive (false);
		GameObject.Find ("steer_control_icon").transform.GetChild(1).gameObject.SetActive (true);
	}

public void tilt_control() {

     PlayerPrefs.SetInt("mycontrols", 2);
		GameObject.Find ("steer_control_icon").transform.GetChild(1).gameObject.SetActive (false);
		GameObject.Find ("tap_control_icon").transform.GetChild(1).gameObject.SetActive (false);
		GameObject.Find ("tilt_control_icon").transform.GetChild(1).gameObject.SetActive (true);
}
}
