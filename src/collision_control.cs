using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

using UnityEngine.UI;
/// <summary>
/// Handles the finish and gameover triggers. It freezes the car, shows the result canvas, then
/// counts the bonus up and awards the coins.
/// </summary>
public class collision_control : MonoBehaviour {

    int counter;

public static int count ;
public static int limit;

    int final_digit;

    bool start_lock;

    /// <summary>
    /// Reset in Start for each scene. It lets start_counter launch the count-up coroutine only
    /// once.
    /// </summary>
    public static bool hascalled;


	// Use this for initialization
	void Start () {
        count = 20;
        hascalled = false;
        limit = 0;

        start_lock = false;

    }




void OnTriggerEnter(Collider other) {
		// Invoke runs on scaled time, so the delayed steps below would never fire while timeScale
		// is 0.
		Time.timeScale = 1;

		// start_lock makes sure the finish is handled once, even if several colliders enter it.
		if (other.gameObject.tag =="levelcomplete" && !start_lock) { //collsiding with a gameobject that has tag win and on the platform

 start_lock = true;

        // If "coinadder" was never saved, GetInt returns 0, the count-up ends at once and 0 coins
        // are added.
        counter =PlayerPrefs.GetInt("coinadder");

        Destroy(other.gameObject); //destroy the finish object

			LevelManager.Upgrade ();

            // Sequence: freeze after 1.5 s, show the panel 2 s later, then pause audio 2.7 s after
            // that.
            Invoke("freeze_me", 1.5f);//wait before freezing car

		}

		if (other.gameObject.tag == "gameover") {
			Destroy (other.gameObject);
            Invoke("game_complete", 1.5f);

            //END OF LEVEL
        }

        




    }



public void freeze_me() {
     GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;//so the body wont fall over when the level is complete 
Invoke("freeze_me1", 2f);

}

public void freeze_me1() {
        GameObject.Find("Level_Completed").GetComponent<Canvas>().enabled = true;

Sounds.Win(); //nice sound effect when win
      
        Invoke("disable_audio", 2.7f);

        GameObject.Find("bg_sound").gameObject.SetActive(false);

        start_counter();

    }

public void game_complete(){
 GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

Invoke("game_complete1", 1f);

}public void game_complete1() {
 GameObject.FindGameObjectWithTag("gameover").GetComponent<Canvas>().enabled = true;

}

public void disable_audio() {
AudioListener.pause = true; //pauses all sounds even music http://docs.unity3d.com/ScriptReference/AudioListener-pause.html

}


public void start_counter() {
if (!hascalled) {
hascalled=true;
StartCoroutine("wait"); //http://docs.unity3d.com/ScriptReference/WaitForSeconds.html
}
    }

 

 IEnumerator wait() {
         yield return new WaitForSeconds(.0001f);//http://answers.unity3d.com/questions/15155/displaying-a-certain-number-of-characters-in-text.html
        // The bonus text must hold a plain integer, or int.Parse throws.
        int v = int.Parse(GameObject.FindGameObjectWithTag("bonus").GetComponent<Text>().text); //get current bonus text and turns it into int
        // Example: with counter 30, three passes add 10 each, final_digit reaches 30, and then 30
        // coins are added.
        if (final_digit < counter) { //checking if final digit which is equal to the score so far is less thean the score,if ok keeps looping adding every 10 
            v = v + 10;

           GameObject.FindGameObjectWithTag("bonus").GetComponent<Text>().text = v.ToString(); //corverting it back to a string and adding it to the text "bonus"
            final_digit = final_digit +10; //final digit becomes the previous final digit plus 10 so when it loops again this ensures that its score is counted and the program doesn't get stuck counting for ever without incrementing 


            // Restarts itself by name, so one step runs per pass until final_digit reaches
            // counter.
            StartCoroutine("wait");//the fucntion keeps looping that until it goes through the if statement at the top until final digit becomes the same as the score which is the stop command
        }//score = final digit
        else {//add it to player counter here
            CoinManager.AddCoins(counter);
            GameObject.Find("level_com").GetComponent<Animator>().SetTrigger("zoom");//this code make text cool
            print("coins "+CoinManager.GetCoins());//displaying current coins in log
        }

        }






}
