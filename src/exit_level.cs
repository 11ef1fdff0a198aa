using UnityEngine;
using UnityEngine.SceneManagement;

public class exit_level : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		 if (Input.GetKeyDown(KeyCode.Escape))
		{if(GameObject.Find("Pause_Canvas").GetComponent<Canvas>().isActiveAndEnabled)
			{
				GameObject.Find("Pause_Canvas").GetComponent<Canvas>().enabled = false;
				FindObjectOfType<Buttons_Event>().Resume(); //public void Resume(), refers to this method in the button_event script, what the resume button does
				return;
			}else if(GameObject.Find("Respawn_canvas").GetComponent<Canvas>().isActiveAndEnabled)
			{
				// Loads synchronously through Application.LoadLevel, without LoadManager's loading
				// canvas.
				Application.LoadLevel("levels"); //we are in next level, brings us back  to the menu
				return;
			}else if(GameObject.Find("Level_Completed").GetComponent<Canvas>().isActiveAndEnabled)
			{
				Application.LoadLevel("levels");
				return;
			} 	else if(GameObject.Find("GameOver_Canvas").GetComponent<Canvas>().isActiveAndEnabled)
			{
				Application.LoadLevel("levels");
				return;
			}	else if(GameObject.Find("Loading_Canvas").GetComponent<Canvas>().isActiveAndEnabled)
			{
				Application.LoadLevel("levels");
				return;
			}else if(!GameObject.Find("Pause_Canvas").GetComponent<Canvas>().isActiveAndEnabled)
			{
				GameObject.Find("Pause_Canvas").GetComponent<Canvas>().enabled = true;
				FindObjectOfType<Buttons_Event>().Pause();
				return;
			}
		}
			
	}
}
