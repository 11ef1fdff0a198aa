/*
 * Button handlers for the menus and the in-game UI, all on one MonoBehaviour so UI events can call
 * them. Most handlers play Sounds.Tap first. They then show or hide a Canvas found by name, start
 * a scene load through LoadManager or Application.LoadLevel, or change pause state. Pause and
 * Resume are a pair: Pause freezes Time.timeScale, shows Pause_Canvas and pauses GameState and the
 * AudioListener, and Resume undoes each step. Quit and Quit_No pair the same way for Exit_Canvas
 * but leave time running. Car choice passes through PlayerPrefs: Select_car writes selected and
 * car_name1, which plaing_modes and load_car_selection read later.
 */
using UnityEngine.UI;
using UnityEngine;

public class Buttons_Event : MonoBehaviour {
	

    /// <summary>
    /// Time scale is set back to 1 before leaving, because Time.timeScale carries over scene loads
    /// and a press from a paused screen would otherwise start the next scene frozen.
    /// </summary>
    public void Home()
    {
        Time.timeScale = 1;
        // The tap plays only when an object named sounds exists in the scene, so scenes without it
        // stay silent instead of failing; other handlers repeat this guard.
        if(GameObject.Find("sounds")!=null)
        {
            
        Sounds.Tap();
         

        }
        
       // FindObjectOfType returns null when no LoadManager is in the scene, and this call then
       // throws a NullReferenceException.
       FindObjectOfType<LoadManager>().StartLoading("Home");
    }
    
    public void Play()
    {
        if (GameObject.Find("sounds") != null)
        {
            Sounds.Tap();
        }
        Application.LoadLevel("level2");
    }
    public void Resume()
    {
        Time.timeScale = 1;
        if (GameObject.Find("sounds") != null)
        {
            Sounds.Tap();
        }
        // GameObject.Find sees only active objects, so the overlay canvases are kept active and
        // are hidden or shown through Canvas.enabled instead.
        GameObject.Find("Pause_Canvas").GetComponent<Canvas>().enabled = false;
        GameState.Play();
        AudioListener.pause = false; 
    }
    public void Endless_mode()
    {
        Application.LoadLevel("endless");
    }
    public void resume_game()
    {
        GameObject.Find("Resume_Canvas").GetComponent<Canvas>().enabled = false;
    }
	 public void Pause()
    {
        if (GameObject.Find("sounds") != null)
        {
            Sounds.Tap();
        }
        // A time scale of 0 stops physics and scaled-time updates; Resume, Restart, Levels and
        // Home set it back to 1.
        Time.timeScale = 0;
        GameObject.Find("Pause_Canvas").GetComponent<Canvas>().enabled = true;
        GameState.Pause();
        AudioListener.pause = true;
    }
    public void Restart()
    {
        if (GameObject.Find("sounds") != null)
        {
            Sounds.Tap();
        }
        // Time and the audio listener are restored first, so a restart from the pause canvas does
        // not load a frozen, silent scene.
        Time.timeScale = 1;
        AudioListener.pause = false;
        Application.LoadLevel(Application.loadedLevel);
    }
    public void Levels()
    {
        if (GameObject.Find("sounds") != null)
        {
            Sounds.Tap();
        }
        Time.timeScale = 1;
        AudioListener.pause = false;
        Application.LoadLevel("Levels");
    }
    public void Quit_Directly()
    {
        if (GameObject.Find("sounds") != null)
        {
            Sounds.Tap();
        }
        
        Application.Quit();
    }
    
	 public void Quit()
    {
        if (GameObject.Find("sounds") != null)
        {
            Sounds.Tap();
        }
        // Time.timeScale and the AudioListener are left untouched here, and Quit_No reverses only
        // these two steps.
        GameState.Pause();
        GameObject.Find("Exit_Canvas").GetComponent<Canvas>().enabled = true;
     
    }
  public void Quit_Yes()
    {
        if (GameObject.Find("sounds") != null)
        {
            Sounds.Tap();
        }
        Application.Quit();
    }
     public void Quit_No()
    {
        if (GameObject.Find("sounds") != null)
        {
            Sounds.Tap();
        }
        GameObject.Find("Exit_Canvas").GetComponent<Canvas>().enabled = false;
        GameState.Play();
    }
    public void Open_Help()
    {
        if (GameObject.Find("sounds") != null)
        {
            Sounds.Tap();
        }
        GameObject.Find("Help_Canvas").GetComponent<Canvas>().enabled = true;
    }

     public void Close_Help()
    {
         if (GameObject.Find("sounds") != null)
        {
            Sounds.Tap();
        }
        GameObject.Find("Help_Canvas").GetComponent<Canvas>().enabled = false;
    }
  
    public void Close_Skins()
    {
        if (GameObject.Find("sounds") != null)
        {
            Sounds.Tap();
        }
        GameObject.Find("Skins_Canvas").GetComponent<Canvas>().enabled = false;
    }
    public void Open_Skins()
    {
        if (GameObject.Find("sounds") != null)
        {
            Sounds.Tap();
        }
        GameObject.Find("Skins_Canvas").GetComponent<Canvas>().enabled = true;
    }
    public void Open_Instructions()
    {
        if (GameObject.Find("sounds") != null)
        {
            Sounds.Tap();
        }
        GameObject.Find("Instruction_Canvas").GetComponent<Canvas>().enabled = true;
    }
   
    public void Close_Instructions()
    {
         if (GameObject.Find("sounds") != null)
        {
            Sounds.Tap();
        }
        GameObject.Find("Instruction_Canvas").GetComponent<Canvas>().enabled = false;
    }
    public void Open_Challenges()
    {
         if (GameObject.Find("sounds") != null)
        {
            Sounds.Tap();
        }
         // Loads the Levels scene rather than enabling Challenges_Canvas, which Close_Challenges
         // hides.
         Application.LoadLevel("Levels");
    }
    public void Close_Challenges()
    {
        if (GameObject.Find("sounds") != null)
        {
            Sounds.Tap();
        }
        GameObject.Find("Challenges_Canvas").GetComponent<Canvas>().enabled = false;
    }
    public void GameOverCanvas()
    {
        if (GameObject.Find("sounds") != null)
        {
            Sounds.Tap();
        }
        GameObject.Find("GameOver_Canvas").GetComponent<Canvas>().enabled = true;
    }
    public void gotonext_level()
    {
        LevelManager.GotoNext();
    }
    /// <summary>
    /// Static so other scripts can call it without an instance; it plays no tap and leaves the time
    /// scale unchanged.
    /// </summary>
    public static void gameOver()
    {
        GameState.Pause();
        GameObject.Find("GameOver_Canvas").GetComponent<Canvas>().enabled = true;
    }
    public void load_car_selection()

    {
        Sounds.Tap();
        // GetInt returns 0 for a missing key, so until Select_car has written car_name1 the player
        // goes straight to the car scene, and afterwards the continue prompt appears.
        if (PlayerPrefs.GetInt("car_name1") > 0)
        {
            GameObject.Find("car_continue_Canvas").GetComponent<Canvas>().enabled = true;
        }
        else
        {
            FindObjectOfType<LoadManager>().StartLoading("car");

        }
        
    }
    public void direct_plaing_modes()
    {
        Sounds.Tap();
        FindObjectOfType<LoadManager>().StartLoading("playing_modes");
    }
    public void load_car_selection1()

    {
        Sounds.Tap();
        Application.LoadLevel("car_selection");
    }
    public void load_car_level()

    {
        Sounds.Tap();
        FindObjectOfType<LoadManager>().StartLoading("car");
    }
    public void plaing_modes()
    {
        Sounds.Tap();
        // Select_car sets selected to 1 and car_on_control resets it to 0 whenever a car is shown,
        // so viewing a car without selecting it brings up the popup.
        if (PlayerPrefs.GetInt("selected")==0)
        {
              GameObject.Find("select_car_popup").GetComponent<Canvas>().enabled = true;
        }
        else
        {
        FindObjectOfType<LoadManager>().StartLoading("playing_modes");
        }
    }

    public void close_select_car_popup()
    {
        GameObject.Find("select_car_popup").GetComponent<Canvas>().enabled = false;
    }
    public void close_sorry_canvas()
    {
        Sounds.Tap();
        GameObject.Find("Sorry_Canvas").GetComponent<Canvas>().enabled = false;
    }
    public void close_purchase_canvas()
    {
        Sounds.Tap();
        GameObject.Find("Purchase_Canvas").GetComponent<Canvas>().enabled = false;
    }
    public void purchase_yes()
    {
        Sounds.Tap();
        // The price is read from the Text on the object tagged price; int.Parse throws on text
        // that is not a whole number, and the canvas and status label then stay as they were.
        CoinManager.GrabCoins(int.Parse(GameObject.FindGameObjectWithTag("price").GetComponent<Text>().text));
        GameObject.Find("Purchase_Canvas").GetComponent<Canvas>().enabled = false;
        GameObject.Find("status").GetComponent<Text>().text = "UNLOCKED";

    }

    public void setting_open()
    {
        Sounds.Tap();
        GameObject.Find("Settings_Canvas").GetComponent<Canvas>().enabled = true;
    }
    public void setting_close()
    {
        Sounds.Tap();
        GameObject.Find("Settings_Canvas").GetComponent<Canvas>().enabled = false;
    }
    public void rating_open()
    {
        Sounds.Tap();
        GameObject.Find("Rate_Canvas").GetComponent<Canvas>().enabled = true;
    }
    public void rating_close()
    {
        Sounds.Tap();
        GameObject.Find("Rate_Canvas").GetComponent<Canvas>().enabled = false;
    }
    public void no_more_coins_close()
    {
        Sounds.Tap();
        GameObject.Find("Not_Coins_Canvas").GetComponent<Canvas>().enabled = false;
    }

    public void Select_car()
    {
       
        // Both keys are written together: selected lets plaing_modes load the next scene, and
        // car_name1 switches load_car_selection to the continue prompt.
        PlayerPrefs.SetInt("selected", 1);
        PlayerPrefs.SetInt("car_name1", 1);
        
        Sounds.Tap();
        GameObject.Find("select_btn").transform.GetChild(0).gameObject.SetActive(false);
    }

    public void close_continuous_can()
    {
        GameObject.Find("car_continue_Canvas").GetComponent<Canvas>().enabled = false;
    }
}
