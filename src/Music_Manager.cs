/*
 * Toggles background music from a button whose Image swaps between its starting sprite and the off
 * sprite. The setting lives in PlayerPrefs key "Music", where 0 (also the default when the key is
 * missing) means on and 1 means off. LoadSound copies this into the static isOn and tells
 * background_music to refresh.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
public class Music_Manager : MonoBehaviour {


    public Sprite off;
    Sprite on;

    Image music;

    public static bool isOn;

    
    void Awake()
    {
     
        music = GetComponent<Image>();

        // The sprite set in the editor is kept as the on image before anything can change it.
        on = music.sprite;

        isOn = true;

        if (!SoundState())
        {

            LoadSound();
            SoundOff();
        }
        
        this.GetComponent<Button>().onClick.AddListener(() => Change_state());

    }

    public static void LoadSound()
    {
        if (!SoundState())

        {
            isOn = false;

        }
        else
        {
            isOn = true;

        }

        FindObjectOfType<background_music>().Update_state();

    }

    public void Change_state()
    {

        if (SoundState())
        {

            SoundOff();



        }
        else
        {

            SoundOn();

        }

       // Runs after the PlayerPrefs write so background_music reads the new value.
       LoadSound();



    }


    public void SoundOn()
    {
        PlayerPrefs.SetInt("Music", 0);


        music.sprite = on;

    }

    public void SoundOff()
    {
        PlayerPrefs.SetInt("Music", 1);


        music.sprite = off;




    }

    public static bool SoundState()
    {
        if (PlayerPrefs.GetInt("Music") == 0)
            return true;
        else
            return false;
    }

}
