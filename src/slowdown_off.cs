/*
 * Ends a slowdown when an object tagged Player enters this trigger. It clears the slowdown flags,
 * sets Time.timeScale back to 1, moves the player child to local x 0 and fires rotate_right. For
 * two seconds the camera rig's AutoCam is off and Update pins the camera to the car's
 * top_view_follower. avoidhandling then turns AutoCam back on, and Update eases its move and turn
 * speeds from 1 to the recorded values over about a second.
 */
using UnityEngine;

public class slowdown_off : MonoBehaviour {

	float mass;
	public float time;
	public static bool touched;
	bool handling;
	public Transform car; 
	public Transform cam; 
	float record_speed;
	float record_turn_speed;

	/// <summary>
	/// Starts at 1 so Update does no easing until avoidhandling sets it to 0. Lerp clamps its t, so
	/// the last step lands on the recorded speed.
	/// </summary>
	float delta = 1f;

	void Start () {
		touched = false;
	}

	void Update () {

		if (handling) {
			cam.position = car.position;
			cam.rotation = car.rotation;
		}

		if (delta < 1 && cam!=null) {
			delta += Time.deltaTime;
			cam.GetComponent<UnityStandardAssets.Cameras.AutoCam> ().m_MoveSpeed = Mathf.Lerp (1, record_speed, delta);
			cam.GetComponent<UnityStandardAssets.Cameras.AutoCam> ().m_TurnSpeed = Mathf.Lerp (1, record_turn_speed, delta);
		}

	}

	void avoidhandling()
	{
		handling = false;

		record_speed = cam.GetComponent <UnityStandardAssets.Cameras.AutoCam> ().m_MoveSpeed;
		record_turn_speed = cam.GetComponent <UnityStandardAssets.Cameras.AutoCam> ().m_TurnSpeed;
		cam.GetComponent <UnityStandardAssets.Cameras.AutoCam> ().enabled= true;
		cam.GetComponent <UnityStandardAssets.Cameras.AutoCam> ().m_MoveSpeed = 1;
		cam.GetComponent <UnityStandardAssets.Cameras.AutoCam> ().m_TurnSpeed = 1;

		delta = 0f;
	}

	void OnTriggerEnter(Collider other)
	{	
		if (other.gameObject.tag == "Player") {
			// handling stays true during the two-second camera hold, so a second entry in that
			// time is ignored.
			if (!handling) {
				slowdown.monitor_car = false;
				slowdown.triggered = false;
				not_slowdown.triggered = false;
				Time.timeScale = 1;

				handling = true;
				// Invoke counts in scaled time; timeScale was just set to 1, so the hold lasts
				// about two real seconds.
				Invoke ("avoidhandling", 2); 
				cam = GameObject.Find ("MultipurposeCameraRig").transform;
				car = other.transform.Find ("top_view_follower");

				cam.GetComponent <UnityStandardAssets.Cameras.AutoCam> ().enabled = false;

				touched = true;
				GameObject.Find ("player").GetComponent<Animator> ().SetTrigger ("move");
				Vector3 temp = GameObject.FindGameObjectWithTag ("Player").gameObject.transform.Find ("player").gameObject.transform.localPosition;
				temp.x = 0;
				GameObject.FindGameObjectWithTag ("Player").transform.Find ("player").gameObject.transform.localPosition = temp;
				GameObject.FindGameObjectWithTag ("Player").transform.Find ("player").gameObject.GetComponent <Animator>().SetTrigger ("rotate_right");
			}
		}


		
				}
}
