/*
 * Drives a level-select button: it reads its level number from its first child's Text and compares
 * it with the highest unlocked level, stored in PlayerPrefs under "Level". Depending on the method
 * called, it either fills in and shows a details canvas or asks LoadManager to load the level's
 * scene. The static fields share the current and reachable level across every button and scene.
 * UserLevel must run first, which Awake does, so that GetState and the load methods compare
 * against the stored value.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.Events;

public class LevelManager : MonoBehaviour {

    /// <summary>
    /// Shared by every button; it is set from a button's label when pressed and advanced by
    /// GotoNext.
    /// </summary>
    public static int CurruntLevel = 1;
    public static int reachableLevel = 1;
    Text label;
    public string description;
    

    private void Awake()
    {
        UserLevel();

    }

    public static void GotoNext()
    {
        CurruntLevel++;
        Application.LoadLevel("Level" + CurruntLevel);
    }

   	void Start () {

        label = transform.GetChild(0).GetComponent<Text>();

        this.GetComponent<Button>().onClick.AddListener(() => LoadLevel1());

        // Hides the second child once this button's level is reachable.
        if (GetState())
            transform.GetChild(1).gameObject.SetActive(false);

        // Another scene can set pending to have the details panel open for the button whose label
        // matches CurruntLevel; clearing it first means only one button responds.
        if (pending && Int32.Parse(label.text) == CurruntLevel)
        {
            pending = false;
            LoadLevel();
        }
	}

    public static void UserLevel()
    {
        int uLevel = PlayerPrefs.GetInt("Level");

        // GetInt returns 0 for a missing key, so a fresh install stores and starts at level 1.
        if (uLevel == 0)
        {
            uLevel = 1;
            PlayerPrefs.SetInt("Level", 1);
        }

        reachableLevel = uLevel;
    }

    public static void Upgrade()
    {
        // Example: with 3 stored, finishing level 3 stores 4, while replaying level 2 leaves 3.
        if (CurruntLevel >= PlayerPrefs.GetInt("Level"))
        {
            reachableLevel = (CurruntLevel + 1);
            PlayerPrefs.SetInt("Level", CurruntLevel + 1);
        }
    }

    public static bool pending;

    public void LoadLevel()
    {
        if (GameObject.Find("tap_sound") != null)
        {
            GameObject.Find("tap_sound").GetComponent<AudioSource>().Play();
        }
        Sounds.Tap();
        // The label must parse as an integer; levels above reachableLevel are silently ignored.
        CurruntLevel = Int32.Parse(label.text);

      
        if (CurruntLevel <= reachableLevel)
        {
            GameObject.Find("1").GetComponent<Canvas>().enabled = true;
            GameObject.Find("title").GetComponent<Text>().text = "Challenge " + label.text;
            GameObject.Find("description").GetComponent<Text>().text = description;
        }
    }

    public void LoadLevel1()
    {
        
        if (GameObject.Find("tap_sound") != null)
        {
            GameObject.Find("tap_sound").GetComponent<AudioSource>().Play();
        }
        Sounds.Tap();
        CurruntLevel = Int32.Parse(label.text);


        if (CurruntLevel <= reachableLevel)
        {
            LoadManager.me.StartLoading("level" + CurruntLevel);
        }
    }

    public bool GetState()
    {
        if (Int32.Parse(label.text) <= reachableLevel)
           return true;
        else
           return false;
    }
}
