using UnityEngine;
using UnityEngine.SceneManagement;

public class exit_levels_page : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Back returns to "playing_modes" through the loading screen.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            FindObjectOfType<LoadManager>().StartLoading("playing_modes");
        }
    }
}
