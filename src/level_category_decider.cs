using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class level_category_decider : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Thresholds: above 0 hides the easy image, above 6 the medium one, above 12 the hard one.
        // For example, reachableLevel 7 hides easy and medium but not hard.
        if (LevelManager.reachableLevel > 0)
        {
                GameObject.FindGameObjectWithTag("easy").GetComponent<Image>().enabled = false;
         
        }
    if (LevelManager.reachableLevel > 6)
    {
            GameObject.FindGameObjectWithTag("medium").GetComponent<Image>().enabled = false;
          
    }
    if (LevelManager.reachableLevel > 12)
    {
            GameObject.FindGameObjectWithTag("hard").GetComponent<Image>().enabled = false;
        }
}

    // Update is called once per frame
    void Update () {
	
	}

	public void easy_mode()
	{ PlayerPrefs.SetInt ("playmode",1); //setting "playmode" to 1, it is saved so that the levels page knows which mode was chosen
		FindObjectOfType<LoadManager>().StartLoading("levels"); //FindObjectOfType allows us to access script from a different script so we can download all the methods of that script and use it
	}

    public void medium_mode()
    {
        PlayerPrefs.SetInt("playmode", 2);
        FindObjectOfType<LoadManager>().StartLoading("levels"); //FindObjectOfType allows us to access script from a different script so we can download all the methods of that script and use it
    }
    public void hard_mode()
    {
        PlayerPrefs.SetInt("playmode", 3);
        FindObjectOfType<LoadManager>().StartLoading("levels"); //FindObjectOfType allows us to access script from a different script so we can download all the methods of that script and use it
    }
}
