/*
 * Acts as a trigger for objects tagged Player. On entry it awards 100 coins, sets the static
 * monitor_car, triggered and touched flags, and plays the move animation. It then shifts the
 * Player's child named player to local x -15 and triggers rotate_left on it. respawn_control later
 * clears triggered and moves that child back to the origin.
 */
using UnityEngine;
using UnityEngine.UI;

public class not_slowdown : MonoBehaviour
{

    float mass;
    public float time;

    GameObject temp_player;
    public static bool monitor_car;

    public static bool triggered;

    public static bool touched;
	// Use this for initialization
	void Start () {

        touched = false;
        // Start also restores normal time speed for the scene.
        Time.timeScale = 1;

	}
	
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            temp_player = other.gameObject;

            monitor_car = true;
            triggered = true;

            CoinManager.AddCoins(100);

            touched = true;
            GameObject.Find("player").GetComponent<Animator>().SetTrigger("move");

            Vector3 pos;
            pos = GameObject.FindGameObjectWithTag("Player").gameObject.transform.Find("player").gameObject.transform.localPosition;
            pos.x = -15f;
            GameObject.FindGameObjectWithTag("Player").transform.Find("player").gameObject.transform.localPosition = pos;
            GameObject.FindGameObjectWithTag("Player").transform.Find("player").gameObject.GetComponent<Animator>().SetTrigger("rotate_left");


        }
    }
}
