/*
 * Copies Music_Manager.isOn onto this object's AudioSource; Start can only disable it, while
 * Update_state sets it either way, so a toggle takes effect at once.
 */
using UnityEngine;

public class background_music : MonoBehaviour {
	// Use this for initialization
	void Start () {
         if (Music_Manager.isOn == false)
        {
            GetComponent<AudioSource>().enabled = false;
        }
	}
   public void Update_state()
    {
        if (Music_Manager.isOn == false)
        {
            GetComponent<AudioSource>().enabled = false;
        }
        else
        {
            GetComponent<AudioSource>().enabled = true;
        }
    }
	
}
