using UnityEngine;

public class levels_page_mode : MonoBehaviour {

    public GameObject[] modes;
	// Use this for initialization
	void Start () {

        // Values other than 1, 2 or 3, including the unset default 0, activate no mode.
        if (PlayerPrefs.GetInt("playmode") == 1)
        {
            modes[0].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("playmode") == 2)
        {
            modes[1].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("playmode") == 3)
        {
            modes[2].SetActive(true);
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
