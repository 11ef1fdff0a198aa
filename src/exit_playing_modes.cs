using UnityEngine;

public class exit_playing_modes : MonoBehaviour {

	// Update is called once per frame
	void Update () {
    // Back returns to the "car" scene through the loading screen.
    if (Input.GetKeyDown(KeyCode.Escape))
        {
            FindObjectOfType<LoadManager>().StartLoading("car");
        }
}
}
