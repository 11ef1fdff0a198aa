/*
 * Handles the Escape key on a menu screen. Each press closes only the first open popup in the
 * order the checks run, and when none of the four is open it shows Exit_Canvas, so a second press
 * with that canvas open quits.
 */
using UnityEngine;

public class exit : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Clears the global audio pause that the level-complete code sets, so sound plays again in
		// this scene.
		AudioListener.pause = false; //resumes all sounds even music http://docs.unity3d.com/ScriptReference/AudioListener-pause.html

	}

	// Update is called once per frame
	void Update () {
		 if (Input.GetKeyDown(KeyCode.Escape))
		{
			if(GameObject.Find("Instruction_Canvas").GetComponent<Canvas>().isActiveAndEnabled)
			{
				GameObject.Find("Instruction_Canvas").GetComponent<Canvas>().enabled = false;
				return;
			}
			else if(GameObject.Find("car_continue_Canvas").GetComponent<Canvas>().isActiveAndEnabled)
			{
				GameObject.Find("car_continue_Canvas").GetComponent<Canvas>().enabled = false;
				return;
			}
			else if(GameObject.Find("Settings_Canvas").GetComponent<Canvas>().isActiveAndEnabled)
			{
				GameObject.Find("Settings_Canvas").GetComponent<Canvas>().enabled = false;
				return;
			}
			else if(GameObject.Find("Rate_Canvas").GetComponent<Canvas>().isActiveAndEnabled)
			{
				GameObject.Find("Rate_Canvas").GetComponent<Canvas>().enabled = false;
				return;
			}
			else if(!GameObject.Find("Exit_Canvas").GetComponent<Canvas>().isActiveAndEnabled)
			{
				GameObject.Find("Exit_Canvas").GetComponent<Canvas>().enabled = true;
				return;
			}
			else if(GameObject.Find("Exit_Canvas").GetComponent<Canvas>().isActiveAndEnabled)
			{
				// Runs only when Exit_Canvas was already open on this press.
				Application.Quit(); //exit game use only on a device, error otherwise
				return;
			}

		}
	}
}
