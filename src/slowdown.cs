/*
 * Acts as a one-shot trigger zone for colliders on layer 9. It disables its own box collider, sets
 * the shared static flags, fires move on the object found by name player, and moves the player
 * child of the Player-tagged object to local x -15 with a rotate_left trigger. It then halves game
 * speed through Time.timeScale.
 */
using UnityEngine;

public class slowdown : MonoBehaviour {

	float mass;
	public float time;
	public static bool touched;
	GameObject temp_player;
	public static bool monitor_car;
	public static bool triggered;

	/// <summary>
	/// Static fields keep their values across scene loads, so Start resets them and sets timeScale
	/// back to 1 in case an earlier slowdown left time at half speed.
	/// </summary>
	void Start () {

		touched = false;
		Time.timeScale = 1;
		monitor_car = false;
		triggered = false;
	}

	void Update () {

		if (monitor_car) {
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 9)
		{
			GetComponent<BoxCollider> ().enabled = false;
			temp_player = other.gameObject;
			monitor_car = true;
			slowdown.triggered = true;
			touched = true;
			GameObject.Find ("player").GetComponent<Animator> ().SetTrigger ("move");
			Vector3 temp = GameObject.FindGameObjectWithTag ("Player").gameObject.transform.Find ("player").gameObject.transform.localPosition;
			temp.x = -15;
			GameObject.FindGameObjectWithTag ("Player").transform.Find ("player").gameObject.transform.localPosition = temp;
			GameObject.FindGameObjectWithTag ("Player").transform.Find ("player").gameObject.GetComponent <Animator>().SetTrigger ("rotate_left");
			Time.timeScale = 0.5f;

		}

	}


}
