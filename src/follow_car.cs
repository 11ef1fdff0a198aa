using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Copies the target's position and rotation every frame, and measures how long its trigger keeps
/// touching layer 0 objects. After more than 2 seconds it opens either the respawn step or game
/// over.
/// </summary>
public class follow_car : MonoBehaviour {

	/// <summary>
	/// Static, so settarget can be called without an instance, and every follow_car shares the same
	/// target.
	/// </summary>
	static Transform target;//we will set it to equal the car that is currently controlled by the player
    public GameObject respawn_txt;
    public float triggerstayedonground;
	// Use this for initialization
	void Start () {
		// Static fields keep their value across scene loads, so the target is cleared here until
		// settarget is called again.
		target = null;//we will reset it every time we load a new scene as we did in the other scripts by this. it allows the program to load the defult values for the variables in the script every time we call the script again after changing the scene
		
	}
	
	// Update is called once per frame
	void Update () {
		if(target!=null)//if the target is not equal to zero which means it is the selected car chasis
		{
			transform.rotation = target.rotation;//will be following the rotation and position of the target
			transform.position=target.position;
		}
        // The value is in seconds. OnTriggerStay adds to it once per physics step for each
        // touching collider, so two ground colliders make it grow twice as fast.
        if (triggerstayedonground > 2)
        {
            // Cleared before branching, so the respawn or game over step runs once per 2 seconds
            // of contact.
            triggerstayedonground = 0; //for timer
            if (car_detector.respawn_count > 0)//if respwan count is at least 1 then we can revive
            {
                respawn_txt.SetActive(true);
                // Invoke finds the method by its string name, so renaming open_respawn_dailog
                // breaks this without a compile error.
                Invoke("open_respawn_dailog", 1);//wait before reviving player
            }
            else
            {
                GameObject.Find("GameOver_Canvas").GetComponent<Canvas>().enabled = true;//game over is open and is doing an over all check sum to play sound and add amount of coins to the player by calling the gameover_control script that is attatched to that screen.
            }
        }
	}

    void open_respawn_dailog()
    {
        Time.timeScale = 1; //if it is paused we will restart it because we don't want to show the respawn screen till the game startes to play but keep the automation behaviour
        respawn_txt.SetActive(false);//SetActive is a unity defult func that is used to diable specifc object of the hierarchy
        FindObjectOfType<respawn_control> ().respwan (); //FindObjectOftype allows us to access script from a different script so we can download all the methods of that script and use it
        GameObject.FindGameObjectWithTag ("Player").transform.Find("player").gameObject.GetComponent<Animator> ().SetTrigger("rotate_right"); //we are accesing the stete we have created on the animator because we cannot mannually call on the SartAnimation which is in the animator script but a defult script and we cannot access the componenet, we use trigger so state works 
    } //we can find player with the tag becuase the car would have different names in the hierarchy


private void OnTriggerStay(Collider other){
		// Only layer 0 counts. The levelcomplete trigger is excluded, so resting on the finish
		// never counts as a crash.
		if(other.gameObject.layer == 0 &&  other.gameObject.tag !="levelcomplete") //specifying if the collider is with the ground
        {
            triggerstayedonground += Time.deltaTime;
        }

}
/// <summary>
/// Leaving any single layer 0 object resets the timer, even if another one is still being touched.
/// </summary>
private void OnTriggerExit(Collider other)
	{ if(other.gameObject.layer == 0) //specifying if the collider is with the ground
            triggerstayedonground = 0;
    }
//this method whenever we call it it allows us to set the target we want to be  the car chasis if we dont call it it doesn't follow

	public static void settarget(Transform tar)
	{
		target = tar;//we will assign for target the chosen car, tar is the name of the variable that we assigned to the target in Main_script script
	}


}
