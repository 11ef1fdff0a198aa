/*
 * Tests the home and shared menu scripts by calling their handlers directly and checking canvas
 * visibility with Shown, tap sounds with Played, and saved flags in PlayerPrefs. Most tests build
 * the home scene through HomeButtons, which steps once so start-up code has already applied the
 * saved music and sound choices. A scene load first shows the loading canvas, and loadedLevelName
 * only changes after a further engine step, so those tests step before checking the name. Static
 * state such as Rate.count, Rate.axel and Application.quit survives between calls, so it is reset
 * by hand wherever a check depends on it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class HomeTests : GameTest
{
    /// <summary>
    /// Builds the home scene, steps once so every script has started, and returns the first
    /// Buttons_Event found.
    /// </summary>
    static Buttons_Event HomeButtons()
    {
        Scenes.Home();
        Engine.Step();
        return Object.FindObjectOfType<Buttons_Event>();
    }

    [Fact]
    public void MenuPopupsOpenAndCloseWithATap()
    {
        Buttons_Event b = HomeButtons();
        // Each entry holds a handler, the canvas it acts on, whether that canvas should end up
        // shown, and whether the handler plays one tap. The car prompt, car continue and resume
        // closers are the three that play none.
        var steps = new (Action act, string canvas, bool open, bool tap)[]
        {
            (b.Open_Help, "Help_Canvas", true, true), (b.Close_Help, "Help_Canvas", false, true),
            (b.Open_Skins, "Skins_Canvas", true, true), (b.Close_Skins, "Skins_Canvas", false, true),
            (b.Open_Instructions, "Instruction_Canvas", true, true), (b.Close_Instructions, "Instruction_Canvas", false, true),
            (b.setting_open, "Settings_Canvas", true, true), (b.setting_close, "Settings_Canvas", false, true),
            (b.rating_open, "Rate_Canvas", true, true), (b.rating_close, "Rate_Canvas", false, true),
            (b.Close_Challenges, "Challenges_Canvas", false, true), (b.Quit, "Exit_Canvas", true, true), (b.Quit_No, "Exit_Canvas", false, true),
            (b.close_sorry_canvas, "Sorry_Canvas", false, true), (b.close_purchase_canvas, "Purchase_Canvas", false, true),
            (b.no_more_coins_close, "Not_Coins_Canvas", false, true), (b.close_select_car_popup, "select_car_popup", false, false),
            (b.close_continuous_can, "car_continue_Canvas", false, false), (b.resume_game, "Resume_Canvas", false, false),
            (b.GameOverCanvas, "GameOver_Canvas", true, true),
        };
        foreach (var step in steps)
        {
            // The canvas is set to the opposite of the expected result first, so each check proves
            // the handler changed it rather than finding it already that way.
            GameObject.Find(step.canvas).GetComponent<Canvas>().enabled = !step.open;
            // Counting Played before the call separates this handler's sound from the sounds of
            // earlier steps.
            int taps = Played.Count;
            step.act();
            Assert.Equal(step.open, Shown(step.canvas));
            Assert.Equal(taps + (step.tap ? 1 : 0), Played.Count);
        }
        // The popups leave the game playing. Quit then pauses it. Application.quit is cleared
        // between Quit_Yes and Quit_Directly so the second check cannot pass on the first call's
        // result.
        Assert.True(GameState.isPlaying());
        b.Quit();
        Assert.True(GameState.isPaused());
        b.Quit_Yes();
        Assert.True(Application.quit);
        Application.quit = false;
        b.Quit_Directly();
        Assert.True(Application.quit);
    }

    [Fact]
    public void PopupsPlayNoTapWithoutASoundsObject()
    {
        Buttons_Event b = HomeButtons();
        AudioSource player = GameObject.Find("sounds").GetComponent<AudioSource>();
        // After the rename there is no object called sounds. The help canvas still opens, but the
        // renamed source records no play.
        player.name = "effects";
        b.Open_Help();
        Assert.True(Shown("Help_Canvas"));
        Assert.Empty(player.played);
    }

    [Fact]
    public void SceneNavigationLoadsTheNamedScenes()
    {
        // The lambdas capture b, and each load reassigns it, so every action runs on the
        // Buttons_Event of the scene that was just built.
        Buttons_Event b = null;
        foreach (var (act, scene) in new (Action, string)[] { (() => b.Home(), "Home"), (() => b.load_car_level(), "car"),
            (() => b.load_car_selection(), "car"), (() => b.direct_plaing_modes(), "playing_modes") })
        {
            // Every action gets a fresh common scene. The loading canvas shows at once, and the
            // named scene only loads after the next step.
            Engine.Load(() => b = Scenes.Common());
            Engine.Step();
            act();
            Assert.True(Shown("Loading_Canvas"));
            Engine.Step();
            Assert.Equal(scene, Application.loadedLevelName);
        }
        Engine.Load(() => b = Scenes.Common());
        Engine.Step();
        // From here the loads happen inside the call with no loading step, so each name is checked
        // straight after its action.
        ShareApp share = Objects.Add<ShareApp>("share");
        // The button object is named "4", and car_name ends as 4 after its action. CurruntLevel 1
        // is set so Play loads level2 and gotonext_level loads Level2.
        car_name_generation carButton = Objects.Add<car_name_generation>("4");
        LevelManager.CurruntLevel = 1;
        foreach (var (act, scene) in new (Action, string)[] { (b.Play, "level2"), (b.Levels, "Levels"), (b.Open_Challenges, "Levels"),
            (b.Endless_mode, "endless"), (b.load_car_selection1, "car_selection"), (b.Restart, "car_selection"), (b.gotonext_level, "Level2"),
            (share.PlayFast, "Game"), (carButton.car_name, "car") })
        {
            act();
            Assert.Equal(scene, Application.loadedLevelName);
        }
        // PlayFast leaves ShareApp.fast set, and Play clears it again.
        Assert.True(ShareApp.fast);
        Assert.Equal(4, PlayerPrefs.GetInt("car_name"));
        share.Play();
        Assert.False(ShareApp.fast);
    }

    [Fact]
    public void LoadingAnimationStepsOnlyWhileTheLoadingScreenShows()
    {
        Engine.Load(() => Scenes.Common());
        Engine.Step();
        // The frames only advance while the loading canvas is enabled. Half a second with it
        // hidden leaves frame1 showing, 0.2 s with it shown moves on to frame2, and 0.1 s more
        // brings frame1 back.
        GameObject first = GameObject.Find("frame1");
        Engine.Run(0.5f);
        Assert.True(first.activeInHierarchy);
        GameObject.Find("Loading_Canvas").GetComponent<Canvas>().enabled = true;
        Engine.Run(0.2f);
        Assert.False(first.activeInHierarchy);
        Assert.NotNull(GameObject.Find("frame2"));
        Engine.Run(0.1f);
        Assert.True(first.activeInHierarchy);
    }

    [Fact]
    public void CarPromptsComeBeforeLoading()
    {
        Buttons_Event b = HomeButtons();
        // With no car chosen, the modes button opens the car prompt. Once car_name1 is 1,
        // load_car_selection shows the continue-with-car canvas instead of starting to load.
        b.plaing_modes();
        Assert.True(Shown("select_car_popup"));
        PlayerPrefs.SetInt("car_name1", 1);
        b.load_car_selection();
        Assert.True(Shown("car_continue_Canvas"));
        Assert.False(Shown("Loading_Canvas"));
    }

    [Fact]
    public void BackKeyClosesPopupsInOrderThenAsksThenQuits()
    {
        HomeButtons();
        // Three popups are opened together. Back closes Instruction first, then Settings, then
        // Rate. Only with none open does it show the exit prompt, and one more Back quits.
        foreach (string popup in new[] { "Settings_Canvas", "Instruction_Canvas", "Rate_Canvas" }) GameObject.Find(popup).GetComponent<Canvas>().enabled = true;
        Back();
        Assert.False(Shown("Instruction_Canvas"));
        Assert.True(Shown("Settings_Canvas"));
        Back();
        Assert.False(Shown("Settings_Canvas"));
        Back();
        Assert.False(Shown("Rate_Canvas"));
        Assert.False(Shown("Exit_Canvas"));
        Back();
        Assert.True(Shown("Exit_Canvas"));
        Assert.False(Application.quit);
        Back();
        Assert.True(Application.quit);
    }

    [Fact]
    public void MusicButtonTogglesSavesAndDrivesTheMusic()
    {
        HomeButtons();
        Button button = GameObject.Find("music_button").GetComponent<Button>();
        AudioSource music = GameObject.Find("bg_music").GetComponent<AudioSource>();
        // The Music flag is inverted, so 1 means off. The first click saves 1, shows music_off and
        // disables the bg_music source; the second saves 0, shows music_on and enables the source
        // again.
        button.onClick.Invoke();
        Assert.Equal(1, PlayerPrefs.GetInt("Music"));
        Assert.Equal("music_off", button.GetComponent<Image>().sprite.name);
        Assert.False(music.enabled);
        button.onClick.Invoke();
        Assert.Equal(0, PlayerPrefs.GetInt("Music"));
        Assert.Equal("music_on", button.GetComponent<Image>().sprite.name);
        Assert.True(music.enabled);
    }

    [Fact]
    public void SoundButtonTogglesWhetherEffectsPlay()
    {
        HomeButtons();
        Button button = GameObject.Find("sound_button").GetComponent<Button>();
        // Sound uses the same inverted flag. While it is 1, none of the four effects reaches
        // Played; after it is switched back they play in the order they were called.
        button.onClick.Invoke();
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
        Assert.Equal("sound_off", button.GetComponent<Image>().sprite.name);
        Sounds.Tap();
        Sounds.Win();
        Sounds.Destroy();
        Sounds.Buysound();
        Assert.Empty(Played);
        button.onClick.Invoke();
        Assert.Equal("sound_on", button.GetComponent<Image>().sprite.name);
        Sounds.Tap();
        Sounds.Win();
        Sounds.Destroy();
        Sounds.Buysound();
        Assert.Equal(new[] { "tap", "win", "destroy", "buy" }, Played.ConvertAll(c => c.name));
    }

    [Fact]
    public void OffChoicesAreRestoredAtStart()
    {
        // With both flags at 1 before the scene starts, the off sprites show, background music is
        // disabled and SoundManager.isOn is false.
        PlayerPrefs.SetInt("Music", 1);
        PlayerPrefs.SetInt("Sound", 1);
        HomeButtons();
        Assert.Equal("music_off", GameObject.Find("music_button").GetComponent<Image>().sprite.name);
        Assert.Equal("sound_off", GameObject.Find("sound_button").GetComponent<Image>().sprite.name);
        Assert.False(GameObject.Find("bg_music").GetComponent<AudioSource>().enabled);
        Assert.False(SoundManager.isOn);
    }

    [Fact]
    public void LevelStartResumesTheListenerOnlyWithSoundOn()
    {
        // Runs twice, with Sound at 1 and then at 0, resetting the engine in between. Starting
        // User with the listener paused leaves it paused when sound is off (1) and unpauses it
        // when sound is on (0).
        foreach (int sound in new[] { 1, 0 })
        {
            Engine.Reset();
            PlayerPrefs.SetInt("Sound", sound);
            AudioListener.pause = true;
            User user = Objects.Add<User>("user");
            user.button = Objects.Make("buttons");
            user.steering = Objects.Make("steering");
            Engine.Step();
            Assert.Equal(sound == 1, AudioListener.pause);
        }
    }

    static Rate RatePrompt()
    {
        // Both counters are static, so they are zeroed before building the scene; otherwise
        // earlier tests would shift the calls on which the prompt appears.
        Rate.count = Rate.axel = 0;
        HomeButtons();
        return Object.FindObjectOfType<Rate>();
    }

    /// <summary>
    /// Calls Show the given number of times and returns the 1-based numbers of the calls that added
    /// a new animator trigger on the Rate object, which is how a prompt is detected.
    /// </summary>
    static List<int> PromptsIn(Rate rate, int shows)
    {
        var prompts = new List<int>();
        for (int i = 1; i <= shows; i++)
        {
            int before = Triggers(rate.gameObject).Count;
            rate.Show();
            if (Triggers(rate.gameObject).Count > before) prompts.Add(i);
        }
        return prompts;
    }

    [Fact]
    public void RatePromptComesOnThe3rdShowThenAfterGrowingGaps()
    {
        // Prompts come on calls 3, 7 and 12, so the gaps grow from 4 to 5.
        Assert.Equal(new[] { 3, 7, 12 }, PromptsIn(RatePrompt(), 12));
    }

    [Fact]
    public void RatingOpensTheStoreAndEndsThePrompts()
    {
        Rate rate = RatePrompt();
        GameObject.Find("Rate_Canvas").GetComponent<Canvas>().enabled = true;
        // rate closes the canvas, opens the store page and stops every later prompt.
        rate.rate();
        Assert.False(Shown("Rate_Canvas"));
        Assert.Equal("https://play.google.com/store/apps/details?id=com.example.game&hl=en", Application.openedURL);
        Assert.Empty(PromptsIn(rate, 12));
        // feedback is set back to 0 and count is cleared so the prompts could start again, which
        // shows that Never alone stops them.
        PlayerPrefs.SetInt("feedback", 0);
        Rate.count = 0;
        rate.Never();
        Assert.Empty(PromptsIn(rate, 12));
        Application.openedURL = null;
        // openedURL is cleared first, so the check proves that ShareApp.Rate opened the store page
        // itself. It also plays one sound from tap_sound.
        Object.FindObjectOfType<ShareApp>().Rate();
        Assert.Single(GameObject.Find("tap_sound").GetComponent<AudioSource>().played);
        Assert.Equal("https://play.google.com/store/apps/details?id=com.example.game&hl=en", Application.openedURL);
    }

    [Fact]
    public void RatePromptIsCancelledByTheBackKeyOrWhenItDoesNotShow()
    {
        // Built by hand without the home scene, so only the rate canvas and the Rate object exist.
        Rate.count = Rate.axel = 0;
        Canvas canvas = Objects.Popup("Rate_Canvas");
        Rate rate = Objects.Add<Rate>("rate_prompt");
        rate.gameObject.AddComponent<Animator>();
        canvas.enabled = true;
        // The first call is not a prompt call, and Show hides the already-open canvas.
        rate.Show();
        Assert.False(canvas.enabled);
        rate.Show();
        rate.Show();
        // After the third call, Back closes the reopened canvas.
        canvas.enabled = true;
        Back();
        Assert.False(canvas.enabled);
        canvas.enabled = true;
        // Once one Back has closed it, a second Back leaves the reopened canvas shown.
        Back();
        Assert.True(canvas.enabled);
    }

    [Fact]
    public void ShareStartsASendIntentWithTheStoreLink()
    {
        HomeButtons();
        // AndroidJavaObject.carriedOut holds the Java calls that were made as one string, and the
        // whole string is compared. A single tap sound also plays.
        Object.FindObjectOfType<ShareApp>().shareText();
        Assert.Equal("com.unity3d.player.UnityPlayer.currentActivity.startActivity(android.content.Intent {setAction(android.content.Intent.ACTION_SEND), "
            + "setType(text/plain), putExtra(android.content.Intent.EXTRA_SUBJECT, Try this driving game), putExtra(android.content.Intent.EXTRA_TEXT, "
            + "Downlod from https://play.google.com/store/apps/details?id=com.example.game&hl=en)})", AndroidJavaObject.carriedOut);
        Assert.Single(Played);
    }

    [Fact]
    public void SettingsTabsSwapIconsAndPanels()
    {
        // All four icons start disabled and the audio panel starts inactive, so the first step is
        // what turns on the green audio icon and the audio panel.
        settingS_contol tabs = Objects.Add<settingS_contol>("settings");
        tabs.a_img_white = Objects.Add<Image>("audio_white");
        tabs.a_img_green = Objects.Add<Image>("audio_green");
        tabs.c_img_white = Objects.Add<Image>("control_white");
        tabs.c_img_green = Objects.Add<Image>("control_green");
        foreach (Image icon in new[] { tabs.a_img_white, tabs.a_img_green, tabs.c_img_white, tabs.c_img_green }) icon.enabled = false;
        tabs.audio_obj = Objects.Make("audio");
        tabs.control_obj = Objects.Make("control");
        tabs.audio_obj.SetActive(false);
        Engine.Step();
        Assert.True(tabs.a_img_green.enabled);
        Assert.True(tabs.audio_obj.activeInHierarchy);
        // The arrays list the icons in the order audio white, audio green, control white, control
        // green. Choosing control shows audio white and control green; choosing audio reverses
        // that.
        tabs.switch_control_img();
        Assert.Equal(new[] { true, false, false, true }, new[] { tabs.a_img_white.enabled, tabs.a_img_green.enabled, tabs.c_img_white.enabled, tabs.c_img_green.enabled });
        Assert.True(tabs.control_obj.activeInHierarchy && !tabs.audio_obj.activeInHierarchy);
        tabs.switch_audio_img();
        Assert.Equal(new[] { false, true, true, false }, new[] { tabs.a_img_white.enabled, tabs.a_img_green.enabled, tabs.c_img_white.enabled, tabs.c_img_green.enabled });
        Assert.True(tabs.audio_obj.activeInHierarchy && !tabs.control_obj.activeInHierarchy);
    }

    [Fact]
    public void ControlSchemeIsSavedMarkedAndCycledInALevel()
    {
        // mycontrols 2 marks the third icon. Each icon has a picture child at index 0 and a mark
        // child at index 1, and marks reads the mark child.
        PlayerPrefs.SetInt("mycontrols", 2);
        var icons = new List<GameObject>();
        Engine.Load(() =>
        {
            foreach (string icon in new[] { "tap_control_icon", "steer_control_icon", "tilt_control_icon" })
            {
                icons.Add(Objects.Make(icon));
                Objects.Make("picture", icons[icons.Count - 1]);
                Objects.Make("mark", icons[icons.Count - 1]).SetActive(false);
            }
        });
        game_control_switch choice = Objects.Add<game_control_switch>("controls");
        Engine.Step();
        Func<bool[]> marks = () => icons.ConvertAll(i => i.transform.GetChild(1).gameObject.activeInHierarchy).ToArray();
        Assert.Equal(new[] { false, false, true }, marks());
        // steer_control saves 1 and moves the mark to the second icon.
        choice.steer_control();
        Assert.Equal(1, PlayerPrefs.GetInt("mycontrols"));
        Assert.Equal(new[] { false, true, false }, marks());

        // In a level, the saved value 1 shows the steering object but not the buttons, and the
        // switch icon reads steer.
        Boarded();
        mycontrols controls = Object.FindObjectOfType<mycontrols>();
        GameObject buttons = GameObject.Find("buttons"), steering = GameObject.Find("steering"), icon = GameObject.Find("switch");
        Assert.True(steering != null && buttons == null);
        Assert.Equal("steer", icon.GetComponent<Image>().sprite.name);
        // nxt goes from 1 to 2, which hides both the steering and the buttons. It then wraps to 0,
        // which shows the buttons, sets the icon to tap and clears User.horizontal from 2 to 0.
        controls.nxt();
        Assert.Equal(2, PlayerPrefs.GetInt("mycontrols"));
        Assert.False(steering.activeInHierarchy || controls.buttons.activeInHierarchy);
        User.horizontal = 2;
        controls.nxt();
        Assert.Equal(0, PlayerPrefs.GetInt("mycontrols"));
        Assert.True(controls.buttons.activeInHierarchy && !steering.activeInHierarchy);
        Assert.Equal("tap", icon.GetComponent<Image>().sprite.name);
        Assert.Equal(0, User.horizontal);
    }
}
