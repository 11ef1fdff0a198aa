// The start: does the engine's part along the game's main path. For each scene it creates the
// objects the scripts look up (Scenes), steps frames, clicks, presses keys and sends the trigger
// and collision messages that the physics would send, then prints what the game did.
using System;
using UnityEngine;
using UnityEngine.UI;
using static Scenes;

public static class Program
{
    static void Say(string what) { Console.WriteLine(what); }

    /// <summary>
    /// Reads the Canvas flag, not whether the object is active; Find returns only active objects,
    /// so a missing or inactive canvas makes this throw.
    /// </summary>
    static string Shown(string name) { return name + " " + (GameObject.Find(name).GetComponent<Canvas>().enabled ? "shown" : "hidden"); }

    static void Until(string scene)
    {
        Say("  " + Shown("Loading_Canvas"));
        // Steps at most 100 frames, so a scene that never arrives ends the wait instead of looping
        // forever, and the next line then prints whichever scene is current.
        for (int i = 0; i < 100 && Application.loadedLevelName != scene; i++) Engine.Step();
        Say("scene loaded: " + Application.loadedLevelName);
    }

    static void Car(string step)
    {
        // The car counts as locked only while an active object named lock exists, because Find
        // skips inactive objects; the price label is found by its tag, price, which Garage gives
        // it.
        Say("  " + step + ": " + GameObject.Find("carname").GetComponent<Text>().text + ", " + GameObject.FindGameObjectWithTag("price").GetComponent<Text>().text
            + ", " + (GameObject.Find("lock") != null ? "locked" : "unlocked") + ", booster " + GameObject.Find("booster").GetComponent<Text>().text
            + ", coins " + PlayerPrefs.GetInt("coins"));
    }

    public static void Main()
    {
        Application.LoadLevel("Home");
        Say("scene loaded: Home");
        Home();
        Engine.Step();
        // Each button is clicked twice in a row, and the prefs, the sprite name and the music
        // source state are printed after every click.
        foreach (string name in new[] { "music_button", "music_button", "sound_button", "sound_button" })
        {
            GameObject.Find(name).GetComponent<Button>().onClick.Invoke();
            Say("  " + name + " clicked: Music " + PlayerPrefs.GetInt("Music") + ", Sound " + PlayerPrefs.GetInt("Sound") + ", sprite "
                + GameObject.Find(name).GetComponent<Image>().sprite.name + ", music source on " + GameObject.Find("bg_music").GetComponent<AudioSource>().enabled);
        }
        Buttons_Event buttons = UnityEngine.Object.FindObjectOfType<Buttons_Event>();
        buttons.Open_Help();
        Say("  Open_Help: " + Shown("Help_Canvas"));
        buttons.Close_Help();
        Say("  Close_Help: " + Shown("Help_Canvas"));
        buttons.load_car_selection();
        Until("car");

        scoll_car_models scroller = Garage();
        purchase_car shop = UnityEngine.Object.FindObjectOfType<purchase_car>();
        Engine.Step();
        Car("first car");
        scroller.next();
        Car("next");
        // Tries to buy the second model; the Not_Coins_Canvas state and the coin count printed
        // next show whether the purchase went through.
        shop.purchase();
        Say("  buy: " + Shown("Not_Coins_Canvas") + ", coins " + PlayerPrefs.GetInt("coins"));
        // Looked up again because each scene's Common builds its own Buttons object, and this one
        // belongs to the showroom.
        buttons = UnityEngine.Object.FindObjectOfType<Buttons_Event>();
        buttons.no_more_coins_close();
        scroller.prevoius();
        Car("prevoius");
        shop.purchase();
        Car("buy");
        // Find returns null for inactive objects, so each flag is true only while that object is
        // active.
        Say("  price and buy button shown: " + (GameObject.Find("car_price") != null) + ", " + (GameObject.Find("buynow") != null));
        buttons.Select_car();
        Say("  Select_car: selected " + PlayerPrefs.GetInt("selected") + ", car_name " + PlayerPrefs.GetInt("car_name"));
        buttons.plaing_modes();
        Until("playing_modes");

        level_category_decider modes = Modes();
        Engine.Step();
        modes.easy_mode();
        Say("  easy: playmode " + PlayerPrefs.GetInt("playmode"));
        Until("levels");

        Button[] levels = LevelPage();
        Engine.Step();
        // Only the first page's two buttons are printed; child 0 is the number label and child 1
        // the lock, in the order LevelPage adds them.
        for (int i = 0; i < 2; i++)
            Say("  level button " + levels[i].transform.GetChild(0).GetComponent<Text>().text + (levels[i].transform.GetChild(1).gameObject.activeInHierarchy ? " locked" : " open"));
        levels[0].onClick.Invoke();
        Until("level1");

        Level();
        Engine.Step(2);
        Say("  car shown: " + car.name + " " + car.activeInHierarchy + ", boarding spot " + hotspot.activeInHierarchy);
        Engine.Touch(man, hotspot);
        Say("  near the car: drive_button shown " + GameObject.Find("drive_button").activeInHierarchy);
        hotspot.GetComponent<car_detail>().car1();
        Engine.Step();
        // man == null holds once the walker has been destroyed, since a destroyed object compares
        // equal to null.
        Say("  boarded: Player is " + GameObject.FindGameObjectWithTag("Player").name + ", walker gone " + (man == null) + ", car controls shown " + GameObject.Find("carcontrol").activeInHierarchy);

        Rigidbody body = car.GetComponent<Rigidbody>();
        user.sv(1);
        Engine.Run(1);
        user.rv();
        // The velocity's distance from zero is its length, which is the speed in metres per
        // second.
        Say("  accelerate held 1 s: speed " + Vector3.Distance(body.velocity, Vector3.zero).ToString("F2") + " m/s, position " + car.transform.position);

        CarController cc = car.GetComponent<CarController>();
        TimerSlider timer = GameObject.Find("nos").GetComponent<TimerSlider>();
        Engine.Press(KeyCode.B);
        Engine.Run(1);
        Say("  boost (B key): torque " + cc.m_FullTorqueOverAllWheels + ", top speed " + cc.m_Topspeed + ", mass " + body.mass + ", timer " + timer.value.ToString("F2") + " s");

        Engine.Touch(car, checkpoint1);
        Say("  checkpoint passed: respawn point " + checkpoint.pos);
        Engine.Hit(car, rock);
        Say("  crash: " + Shown("Respawn_canvas") + ", respawns " + car_detector.respawn_count);
        rock.GetComponent<car_detector>().Respawn_call();
        Say("  respawn: " + Shown("Respawn_canvas") + ", car at " + car.transform.position + ", respawns " + car_detector.respawn_count);

        Engine.Touch(car, zone);
        Say("  not_slowdown zone: coins " + CoinManager.GetCoins());
        Engine.Touch(car, finish);
        string counted = "0";
        // Watches the bonus label for 300 frames and records each new value once: counted starts
        // at 0, the label's first text, so a label going 0, 25, 25, 50 leaves 0 > 25 > 50.
        for (int i = 0; i < 300; i++)
        {
            Engine.Step();
            string bonus = GameObject.FindGameObjectWithTag("bonus").GetComponent<Text>().text;
            if (!counted.EndsWith(bonus)) counted += " > " + bonus;
        }
        Say("  finish: Level " + PlayerPrefs.GetInt("Level") + ", " + Shown("Level_Completed") + ", bonus counted " + counted);
        Say("coins: " + CoinManager.GetCoins() + " (label " + GameObject.FindGameObjectWithTag("CoinText").GetComponent<Text>().text + ")");
    }
}
