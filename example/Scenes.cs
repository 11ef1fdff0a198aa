// The objects that each scene of the game holds, as the engine would load them from the scene:
// named and tagged as the scripts look them up, with the game's scripts added and linked. The
// start program and the tests share it.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>The level's objects that the start program and the tests act on.</summary>
    public static GameObject car, man, hotspot, checkpoint1, rock, zone, finish;
    /// <summary>
    /// Set by each Level call to the carcontrol's User, so it refers to the most recently built
    /// level.
    /// </summary>
    public static User user;

    /// <summary>What every scene holds: the sound player, the loading screen, the buttons and a coin label.</summary>
    public static Buttons_Event Common()
    {
        // The four clips are bare AudioClip objects that differ only by name.
        Sounds s = Objects.Add<AudioSource>("sounds").gameObject.AddComponent<Sounds>();
        s.tap = new AudioClip { name = "tap" };
        s.win = new AudioClip { name = "win" };
        s.destroy = new AudioClip { name = "destroy" };
        s.buysound = new AudioClip { name = "buy" };
        Objects.Add<LoadManager>("LoadManager");
        // The loading gif is a child of Loading_Canvas, whose state Until prints; its time is set
        // to 0.1 and both of its frames start inactive.
        gif_player gif = Objects.Add<gif_player>("loading_gif", Objects.Popup("Loading_Canvas").gameObject);
        gif.time = 0.1f;
        gif.images = new[] { Objects.Make("frame1", gif.gameObject), Objects.Make("frame2", gif.gameObject) };
        foreach (GameObject frame in gif.images) frame.SetActive(false);
        // The coin label carries the CoinText tag, which Program reads at the end of the level,
        // and its text stays empty until something writes it.
        Objects.Label("coins", "", null, "CoinText");
        Objects.Add<CoinManager>("CoinManager");
        // Returned so callers can reach this scene's Buttons_Event; Program instead finds it again
        // with FindObjectOfType.
        return Objects.Add<Buttons_Event>("Buttons");
    }

    public static void Home()
    {
        Engine.Load(() =>
        {
            Common();
            // Home holds every popup canvas named here, each made by Objects.Popup; Shown reads
            // Help_Canvas after Open_Help and after Close_Help.
            foreach (string popup in new[] { "Help_Canvas", "Skins_Canvas", "Instruction_Canvas", "Settings_Canvas", "Rate_Canvas", "Challenges_Canvas", "Exit_Canvas",
                "car_continue_Canvas", "Sorry_Canvas", "Purchase_Canvas", "Not_Coins_Canvas", "select_car_popup", "Resume_Canvas", "GameOver_Canvas" })
                Objects.Popup(popup);
            Objects.Add<exit>("back_key");
            Objects.Add<AudioSource>("bg_music").gameObject.AddComponent<background_music>();
            // Each toggle button is an Image whose on sprite is set here and whose off sprite goes
            // to its manager's off field; Program prints the sprite name, music_on or music_off,
            // after every click.
            Image music = Objects.Add<Image>("music_button");
            music.sprite = new Sprite { name = "music_on" };
            music.gameObject.AddComponent<Button>();
            music.gameObject.AddComponent<Music_Manager>().off = new Sprite { name = "music_off" };
            Image sound = Objects.Add<Image>("sound_button");
            sound.sprite = new Sprite { name = "sound_on" };
            sound.gameObject.AddComponent<Button>();
            sound.gameObject.AddComponent<SoundManager>().off = new Sprite { name = "sound_off" };
            Objects.Add<Animator>("rate_prompt").gameObject.AddComponent<Rate>();
            Objects.Add<AudioSource>("tap_sound");
            Objects.Add<ShareApp>("share").subject = "Try this driving game";
        });
    }

    /// <summary>The showroom: nine models under "Capsule", each named by its ownership key.</summary>
    public static scoll_car_models Garage()
    {
        // s is filled in by the builder, so the method returns null unless Engine.Load runs the
        // builder before it returns; Modes and LevelPage work the same way.
        scoll_car_models s = null;
        Engine.Load(() =>
        {
            Common();
            Objects.Popup("Not_Coins_Canvas");
            Objects.Popup("select_car_popup");
            Objects.Popup("Purchase_Canvas");
            Objects.Add<exit_car>("back_key");
            Objects.Make("tick", Objects.Make("select_btn"));
            GameObject pickup = Objects.Make("pickup");
            // Nine bars under pickup, one for each model, named bar0 to bar8.
            for (int i = 0; i < 9; i++) Objects.Add<Image>("bar" + i, pickup);
            s = Objects.Add<scoll_car_models>("scroller");
            car_on_control shown = Objects.Add<car_on_control>("Capsule");
            // The nine model names in showroom order: the object at index i of myobjs is named
            // keys[i], so index 0 is yellow1 and index 8 is lambhogini.
            string[] keys = { "yellow1", "Tocus", "navy_blue", "blue", "black", "green", "gray", "yellow", "lambhogini" };
            s.myobjs = new GameObject[9];
            for (int i = 0; i < 9; i++)
            {
                s.myobjs[i] = Objects.Make(keys[i], shown.gameObject);
                s.myobjs[i].SetActive(false);
            }
            // The scroller and car_on_control are handed the very same objects, so whatever one
            // writes into a label or shows, the other sees.
            s.pickup = shown.pickup = pickup;
            s.booster = shown.booster = Objects.Label("booster").gameObject;
            s.carname = shown.carname = Objects.Label("carname").gameObject;
            // Named price_text but tagged price, because Program reads it through
            // FindGameObjectWithTag rather than by name.
            s.price = shown.price = Objects.Label("price_text", "", null, "price").gameObject;
            s.status = shown.status = Objects.Label("status").gameObject;
            s.select_icon = shown.select_icon = Objects.Make("select_icon");
            s.car_price = shown.car_price = Objects.Make("car_price");
            s.buynow = shown.buynow = Objects.Make("buynow");
            // Program treats the car as locked only while this object is active.
            s.Lock = shown.Lock = Objects.Make("lock");
            Objects.Add<purchase_car>("shop");
        });
        return s;
    }

    public static level_category_decider Modes()
    {
        level_category_decider modes = null;
        Engine.Load(() =>
        {
            Common();
            // Makes easy_image, medium_image and hard_image, each tagged with its mode name.
            foreach (string tag in new[] { "easy", "medium", "hard" }) Objects.Add<Image>(tag + "_image", null, tag);
            modes = Objects.Add<level_category_decider>("modes");
            modes.gameObject.AddComponent<exit_playing_modes>();
        });
        return modes;
    }

    /// <summary>Two pages of two level buttons, each with its number label and lock, and the challenge panel.</summary>
    public static Button[] LevelPage()
    {
        // Four buttons, two per page: index p * 2 + i puts page 0 in slots 0 and 1 and page 1 in
        // slots 2 and 3, so p = 1, i = 1 gives 3.
        var buttons = new Button[4];
        Engine.Load(() =>
        {
            Common();
            Objects.Popup("1");
            Objects.Label("title");
            Objects.Label("description");
            levels_page_mode page = Objects.Add<levels_page_mode>("mode_page");
            page.gameObject.AddComponent<exit_levels_page>();
            page.modes = new[] { Objects.Make("easy_levels"), Objects.Make("medium_levels"), Objects.Make("hard_levels") };
            // All three mode panels start inactive.
            foreach (GameObject mode in page.modes) mode.SetActive(false);
            GameObject pages = Objects.Make("pages");
            for (int p = 0; p < 2; p++)
            {
                GameObject panel = Objects.Make("page" + p, pages);
                for (int i = 0; i < 2; i++)
                {
                    Button b = buttons[p * 2 + i] = Objects.Add<Button>("level_button", panel);
                    // The number label is added before the lock, so it is the button's first child
                    // and the lock its second, which is how Program reads them.
                    Objects.Label("number", "", b.gameObject);
                    Objects.Make("lock", b.gameObject);
                    b.gameObject.AddComponent<LevelManager>().description = "Reach the finish";
                }
                panel.AddComponent<PanelManager>();
            }
        });
        return buttons;
    }

    /// <summary>
    /// A level: nine car models of which car_enabler shows the chosen one with its boarding spot,
    /// the walking player, the driving controls, the booster and its timer, a checkpoint at z 30,
    /// an obstacle, a not_slowdown zone, the finish and the level's popups.
    /// </summary>
    public static void Level()
    {
        Engine.Load(() =>
        {
            Common();
            GameObject speedometer = Objects.Make("speedometer", null, "speedometer");
            speedometer.AddComponent<Animator>();
            Objects.Make("reverse", speedometer).SetActive(false);
            Objects.Label("res_text");
            Objects.Label("count", "", Objects.Make("respawn_count"));
            foreach (string popup in new[] { "Respawn_canvas", "GameOver_Canvas", "Level_Completed", "Pause_Canvas" }) Objects.Popup(popup);
            Objects.Add<Animator>("re_spawn");
            Objects.Add<Animator>("level_com");
            Objects.Make("bg_sound");
            // The bonus label starts at 0 and is tagged bonus; Program polls it after the finish,
            // and bonus_reward is 50.
            Objects.Label("bonus", "0", null, "bonus");
            Objects.Add<bonus_money>("bonus_money").bonus_reward = 50;
            Objects.Add<respawn_control>("respawn");
            Objects.Add<GameState>("state").gameObject.AddComponent<exit_level>();

            // The walker is tagged Player, the tag Program looks up after boarding to see which
            // object is the Player.
            man = Objects.Make("man", null, "Player");
            man.AddComponent<BoxCollider>();
            car_enabler enabler = Objects.Add<car_enabler>("car_enabler");
            enabler.cars = new GameObject[9];
            enabler.hotspots = new GameObject[9];
            for (int i = 0; i < 9; i++)
            {
                // Nine models, car1 to car9, each with a hotspot child; both start inactive, and
                // only index 0 is fitted out below.
                enabler.cars[i] = Objects.Make("car" + (i + 1), null, "Untagged", 9);
                enabler.hotspots[i] = Objects.Make("hotspot", enabler.cars[i]);
                enabler.cars[i].SetActive(false);
                enabler.hotspots[i].SetActive(false);
            }
            car = enabler.cars[0];
            // Only the first model gets a 1000 kg body, a collider and the driving scripts, so it
            // is the car Program drives.
            car.AddComponent<Rigidbody>().mass = 1000;
            car.AddComponent<BoxCollider>();
            CarUserControl cuc = car.AddComponent<CarUserControl>();
            // CarController is fetched, not added: it exists only if adding CarUserControl brought
            // it in through RequireComponent, which AddComponent honours.
            CarController cc = car.GetComponent<CarController>();
            CarAudio ca = car.AddComponent<CarAudio>();
            // Controller, input and audio start disabled; car_detail receives references to all
            // three below.
            cc.enabled = cuc.enabled = ca.enabled = false;
            car.AddComponent<collision_control>();
            car.AddComponent<parent_follower>().enabled = false;
            Objects.Add<Animator>("player", car);
            Objects.Add<ParticleSystem>("ps1", car);
            Objects.Make("top_view_follower", car);

            GameObject carcontrol = Objects.Make("carcontrol");
            booster_control booster = Objects.Add<booster_control>("booster_button", carcontrol);
            booster.gameObject.AddComponent<Animator>();
            GameObject taps = Objects.Make("buttons", carcontrol), wheel = Objects.Make("steering", carcontrol);
            wheel.AddComponent<Steering>();
            // User and mycontrols are given the same tap buttons and the same steering wheel
            // object.
            user = carcontrol.AddComponent<User>();
            user.button = taps;
            user.steering = wheel;
            mycontrols controls = carcontrol.AddComponent<mycontrols>();
            controls.buttons = taps;
            controls.steering = wheel;
            controls.swtch = Objects.Add<Image>("switch", carcontrol).gameObject;
            controls.img = new[] { new Sprite { name = "tap" }, new Sprite { name = "steer" }, new Sprite { name = "tilt" } };
            // The whole control set starts inactive; Program checks after boarding whether it is
            // active.
            carcontrol.SetActive(false);
            TimerSlider timer = Objects.Add<TimerSlider>("nos");
            Objects.Add<Image>("fill", timer.gameObject);
            timer.anim = timer.gameObject.AddComponent<Animator>();
            // The boost timer starts full, with value and max both 10, and inactive; Program
            // prints its value after the boost.
            timer.max = timer.value = 10;
            timer.gameObject.SetActive(false);

            hotspot = enabler.hotspots[0];
            // The hotspot's collider is a trigger, so the walker touching it counts as entering a
            // trigger rather than as a collision.
            hotspot.AddComponent<BoxCollider>().isTrigger = true;
            car_detail detail = hotspot.AddComponent<car_detail>();
            detail.drive_button = Objects.Make("drive_button");
            detail.drive_button.SetActive(false);
            detail.cc = cc;
            detail.cuc = cuc;
            detail.ca = ca;
            detail.car = car;
            detail.player = man;
            detail.playercontrol = Objects.Make("playercontrol");
            detail.carcontrol = carcontrol;
            detail.nos = timer.gameObject;
            detail.booster_button = booster.gameObject;
            // car_detail's mass is 1500 while the Rigidbody above starts at 1000; Program prints
            // the body's mass after the boost.
            detail.mass = 1500;
            GameObject respawnNote = Objects.Make("respawn_txt");
            respawnNote.SetActive(false);
            Objects.Add<follow_car>("follower").respawn_txt = respawnNote;

            checkpoint1 = Objects.Make("cp1");
            // The first checkpoint sits 30 units along z; Program prints checkpoint.pos after the
            // car passes it.
            checkpoint1.transform.position = new Vector3(0, 0, 30);
            checkpoint1.AddComponent<BoxCollider>().isTrigger = true;
            checkpoint1.AddComponent<checkpoint>();
            Objects.Add<ParticleSystem>("sparks", checkpoint1);
            rock = Objects.Make("rock");
            // The rock's collider is not a trigger, so meeting it is a collision, which Program
            // sends with Hit.
            rock.AddComponent<BoxCollider>();
            rock.AddComponent<car_detector>();
            zone = Objects.Make("zone");
            zone.AddComponent<BoxCollider>().isTrigger = true;
            zone.AddComponent<not_slowdown>();
            // The finish is tagged levelcomplete and has a trigger collider; Program touches it
            // with the car and then watches the bonus.
            finish = Objects.Make("finish", null, "levelcomplete");
            finish.AddComponent<BoxCollider>().isTrigger = true;
        });
    }
}
