using UnityEngine;

public class player_drop_control : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Restores normal time when the player passes this trigger after a slow motion
            // section.
            Time.timeScale = 1;
        }
    }
}
