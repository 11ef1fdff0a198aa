/*
 * Plays through level scenes built by Scenes, whose members are used unqualified through using
 * static. It covers boarding, the control schemes, boosting, checkpoints and respawns, finishing,
 * trigger zones, the speed-trap jump, pausing and screen effects. Tests move the engine with Step,
 * Run, Touch and Hit, then read rigidbody state, PlayerPrefs, labels and animator triggers.
 * Movement is built up frame by frame, so float results are checked within ranges rather than
 * exactly. Some tests assemble only the objects they need through Objects and the local helpers
 * Zone, SpeedTrap and ZoomItem.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.Cameras;
using UnityStandardAssets.Vehicles.Car;
using Xunit;
using static Scenes;
using Object = UnityEngine.Object;

public class LevelTests : GameTest
{
    /// <summary>
    /// Looked up on every use, so it always follows the object car currently refers to.
    /// </summary>
    static Rigidbody Body { get { return car.GetComponent<Rigidbody>(); } }

    /// <summary>
    /// Velocity projected onto the car's forward axis, so it is positive going forward and negative
    /// when reversing.
    /// </summary>
    static float Speed { get { return Vector3.Dot(Body.velocity, car.transform.TransformDirection(Vector3.forward)); } }

    /// <summary>
    /// The car's direct child named player; its tag and animator triggers show the rider's state.
    /// </summary>
    static Transform Rider { get { return car.transform.Find("player"); } }

    /// <summary>
    /// Stores the coins and car_name 1, builds the level and then overrides the hotspot's price, so
    /// a test can make boarding affordable or not.
    /// </summary>
    static car_detail ChosenCar(int coins, int price)
    {
        PlayerPrefs.SetInt("coins", coins);
        PlayerPrefs.SetInt("car_name", 1);
        Level();
        car_detail detail = hotspot.GetComponent<car_detail>();
        detail.price = price;
        return detail;
    }

    [Fact]
    public void BoardingPaysForTheCarAndHandsItOver()
    {
        // 500 coins against a price of 300 leave 200 after boarding. The zone touched at the end
        // adds 100, giving 300.
        car_detail detail = ChosenCar(500, 300);
        GameObject parked = Objects.Make("parked_car");
        // A second car_detail on another car; the empty FindObjectsOfType check below shows it is
        // removed on boarding too.
        Objects.Add<car_detail>("parked_spot", parked).cc = parked.AddComponent<CarController>();
        car.transform.position = new Vector3(5, 0, 5);
        Engine.Step(2);
        // Entering the hotspot shows the drive button, and leaving through Exit hides it again.
        Engine.Touch(man, hotspot);
        Assert.True(detail.drive_button.activeInHierarchy);
        Engine.Touch(man, hotspot, "Exit");
        Assert.False(detail.drive_button.activeInHierarchy);
        // Boarding puts the car on this checkpoint at (0,0,9), while checkpoint.pos keeps the
        // car's earlier spot (5,0,5).
        Objects.Make("checkpoint").transform.position = new Vector3(0, 0, 9);
        detail.car1();
        Engine.Step();
        Assert.Equal(new Vector3(0, 0, 9), car.transform.position);
        Assert.Equal((200, "200"), (PlayerPrefs.GetInt("coins"), Text("coins")));
        Assert.Same(car, GameObject.FindGameObjectWithTag("Player"));
        Assert.True(man == null);
        booster_control booster = GameObject.Find("booster_button").GetComponent<booster_control>();
        Assert.Same(car.GetComponent<CarController>(), booster.cc);
        Assert.Same(car, booster.car);
        Assert.Equal(car.transform.position, Object.FindObjectOfType<follow_car>().transform.position);
        Assert.Equal(new Vector3(5, 0, 5), checkpoint.pos);
        Assert.Null(GameObject.Find("playercontrol"));
        Assert.True(car.GetComponent<CarController>().enabled && car.GetComponent<CarUserControl>().enabled && car.GetComponent<CarAudio>().enabled);
        Assert.NotNull(GameObject.Find("nos"));
        Assert.Equal("target", Rider.tag);
        Assert.Empty(Object.FindObjectsOfType<car_detail>());
        // The count label starts at 3. The crash test shows it falls by one per respawn.
        Assert.Equal("3", Text("count"));
        Assert.Equal("show", Triggers(GameObject.Find("speedometer")).Last());
        Engine.Touch(car, zone);
        Assert.Equal(300, PlayerPrefs.GetInt("coins"));
    }

    [Fact]
    public void BoardingWithTooFewCoinsDoesNothing()
    {
        // 299 coins is one below the 300 price, so boarding changes nothing and the walker stays
        // the Player.
        car_detail detail = ChosenCar(299, 300);
        Engine.Step(2);
        detail.car1();
        Assert.Equal(299, PlayerPrefs.GetInt("coins"));
        Assert.Same(man, GameObject.FindGameObjectWithTag("Player"));
        Assert.False(car.GetComponent<CarUserControl>().enabled);
        Assert.NotNull(GameObject.Find("hotspot"));
    }

    [Fact]
    public void DriveWithTapButtonsSpeedsUpTurnsAndKeepsUnderTopSpeed()
    {
        Boarded();
        // Holding the tap accelerator for one second gives a forward speed of about 3 and a
        // distance of about 1.5. That fits a steady gain of 3 per second, since half of 3 times 1
        // squared is 1.5.
        user.sv(1);
        Engine.Run(1);
        Assert.InRange(Speed, 2.99f, 3.01f);
        Assert.InRange(car.transform.position.z, 1.4f, 1.7f);
        // One second of sh(1) turns the car to about 25 degrees of yaw, and rh sets horizontal
        // back to 0.
        user.sh(1);
        Engine.Run(1);
        user.rh();
        Assert.InRange(car.transform.eulerAngles.y, 24.9f, 25.1f);
        Assert.Equal(0, User.horizontal);
        // With a top speed of 36, the speed settles at 10 (36 divided by 3.6) within five seconds.
        car.GetComponent<CarController>().m_Topspeed = 36;
        Engine.Run(5);
        Assert.InRange(Body.velocity.magnitude, 9.99f, 10.01f);
    }

    [Fact]
    public void FootbrakeStopsTheCarThenReversesWithTheBackCamera()
    {
        Boarded();
        BrakeLight brakeLight = Objects.Add<BrakeLight>("brake_light");
        brakeLight.car = car.GetComponent<CarController>();
        GameObject bulb = Objects.Make("bulb", brakeLight.gameObject);
        user.sv(1);
        Engine.Run(1);
        // Letting go after a second of driving leaves the bulb off. Pressing back while the car
        // still moves forward lights the bulb and switches the rider to the back camera.
        user.rv();
        Engine.Step();
        Assert.False(bulb.activeInHierarchy);
        user.sv(-1);
        Engine.Step();
        Assert.True(bulb.activeInHierarchy);
        Assert.Equal("backcamera", Triggers(Rider.gameObject).Last());
        // After one braking step the forward speed is still between 2 and 3. One more second of
        // the same input makes it negative, and rv brings the front camera back.
        Assert.InRange(Speed, 2, 3);
        Engine.Run(1);
        Assert.True(Speed < 0);
        user.rv();
        Assert.Equal("frontcamera", Triggers(Rider.gameObject).Last());
    }

    [Fact]
    public void SteeringWheelAndTiltGiveTheTurn()
    {
        // mycontrols 1 makes the steering wheel the active control.
        PlayerPrefs.SetInt("mycontrols", 1);
        Boarded();
        Steering wheel = GameObject.Find("steering").GetComponent<Steering>();
        // A drag from (100,0) to (100,10) gives a negative axis, and User.horizontal copies it on
        // the next step.
        wheel.OnBeginDrag(new PointerEventData { position = new Vector2(100, 0) });
        wheel.OnDrag(new PointerEventData { position = new Vector2(100, 10) });
        Engine.Step();
        Assert.True(Steering.axis < 0);
        Assert.Equal(Steering.axis, User.horizontal);
        // nxt moves to the next scheme. There, a tilt of 0.5 gives a turn of 2, a tilt of 0.05 is
        // too small and gives 0, and a tilt of -0.3 gives -2.
        Object.FindObjectOfType<mycontrols>().nxt();
        foreach (var (tilt, turn) in new[] { (0.5f, 2f), (0.05f, 0f), (-0.3f, -2f) })
        {
            Engine.Tilt(new Vector3(tilt, 0, 0));
            Engine.Step();
            Assert.Equal(turn, User.horizontal);
        }
    }

    [Fact]
    public void SuspensionFollowsItsWheelAndLooseSkidTrailsGo()
    {
        GameObject wheel = Objects.Make("wheel");
        Suspension spring = Objects.Add<Suspension>("spring");
        spring.wheel = wheel;
        // The spring starts at height 1. After the wheel drops by 0.05, two steps put it at 0.95,
        // so it moves by the wheel's change.
        spring.transform.localPosition = new Vector3(0, 1, 0);
        // One skid trail sits under a plain skids parent and is destroyed within the steps. The
        // other sits under mount inside wheel_mount and stays.
        GameObject loose = Objects.Make("skid", Objects.Make("skids")), held = Objects.Make("skid", Objects.Make("mount", Objects.Make("wheel_mount")));
        loose.AddComponent<SkidTrail>();
        held.AddComponent<SkidTrail>();
        Engine.Step();
        wheel.transform.localPosition = new Vector3(0, -0.05f, 0);
        Engine.Step(2);
        Assert.Equal(new Vector3(0, 0.95f, 0), spring.transform.localPosition);
        Assert.True(loose == null);
        Assert.False(held == null);
    }

    [Fact]
    public void BoostKeysSwitchPowerMassAndFlames()
    {
        Boarded();
        CarController cc = car.GetComponent<CarController>();
        ParticleSystem flame = car.transform.Find("ps1").GetComponent<ParticleSystem>();
        TimerSlider timer = GameObject.Find("nos").GetComponent<TimerSlider>();
        // B boosts the car: torque 8000, top speed 500, mass 1500 and the ps1 flame playing. After
        // one second the nos timer holds about 9.
        Engine.Press(KeyCode.B);
        Engine.Step();
        Assert.Equal((8000f, 500f, 1500f, true), (cc.m_FullTorqueOverAllWheels, cc.m_Topspeed, Body.mass, flame.playing));
        Engine.Run(1);
        Assert.InRange(timer.value, 8.95f, 9.01f);
        // N restores torque 3000, top speed 250 and mass 1000 and stops the flame. The timer then
        // keeps its value while time runs.
        Engine.Press(KeyCode.N);
        Engine.Step();
        Assert.Equal((3000f, 250f, 1000f, false), (cc.m_FullTorqueOverAllWheels, cc.m_Topspeed, Body.mass, flame.playing));
        float left = timer.value;
        Engine.Run(1);
        Assert.Equal(left, timer.value);
    }

    [Fact]
    public void BoostTimerTurnsRedAt4SecondsThenEndsAndRefusesBoosting()
    {
        Boarded();
        CarController cc = car.GetComponent<CarController>();
        TimerSlider timer = GameObject.Find("nos").GetComponent<TimerSlider>();
        // A cyan normal colour makes the later change to red easy to tell apart.
        timer.normal = Color.cyan;
        Image fill = timer.transform.GetChild(0).GetComponent<Image>();
        booster_control booster = GameObject.Find("booster_button").GetComponent<booster_control>();
        // After five seconds of boost, the fill still has the normal colour at about half width
        // and the last trigger is stop. 1.1 s more turns it red with a timeout trigger.
        booster.boost_car_Speed();
        Engine.Run(5);
        Assert.Equal((Color.cyan, "stop"), (fill.color, Triggers(timer.gameObject).Last()));
        Assert.InRange(fill.transform.localScale.x, 0.49f, 0.51f);
        Engine.Run(1.1f);
        Assert.Equal((Color.red, "timeout"), (fill.color, Triggers(timer.gameObject).Last()));
        // Four more seconds run the timer out. The car is back to its normal values, boostclick is
        // off, istimer_ended is set and the fill has zero width. A later normal then boost leaves
        // torque at 3000.
        Engine.Run(4);
        Assert.Equal((3000f, 250f, 1000f, false), (cc.m_FullTorqueOverAllWheels, cc.m_Topspeed, Body.mass, booster_control.boostclick));
        Assert.True(booster_control.istimer_ended);
        Assert.Equal(0, fill.transform.localScale.x);
        Assert.Equal("normal", Triggers(booster.gameObject).Last());
        booster.normal_car_Speed();
        booster.boost_car_Speed();
        Assert.Equal(3000f, cc.m_FullTorqueOverAllWheels);
    }

    [Fact]
    public void CrashRespawnsTheCarAtTheLastCheckpoint()
    {
        Boarded();
        // Passing checkpoint1 while facing 90 degrees stores its position (0,0,30) and that yaw.
        // Its particle child plays, and within 0.4 s the checkpoint is hidden.
        car.transform.eulerAngles = new Vector3(0, 90, 0);
        Engine.Touch(car, checkpoint1);
        Assert.Equal(new Vector3(0, 0, 30), checkpoint.pos);
        Assert.InRange(checkpoint.rotation.y, 89.9f, 90.1f);
        Assert.True(checkpoint1.transform.GetChild(0).GetComponent<ParticleSystem>().playing);
        Engine.Run(0.4f);
        Assert.False(checkpoint1.activeInHierarchy);
        car.transform.eulerAngles = Vector3.zero;
        // The car is moved, turned and given speed before the crash, so the respawn can be seen
        // restoring position, yaw and a near-zero velocity.
        car.transform.position = new Vector3(20, 0, 50);
        Body.velocity = new Vector3(5, 0, 0);
        Engine.Hit(car, rock);
        Assert.True(Shown("Respawn_canvas"));
        Assert.Equal("play", Triggers(GameObject.Find("re_spawn")).Last());
        rock.GetComponent<car_detector>().Respawn_call();
        Assert.False(Shown("Respawn_canvas"));
        // One respawn takes both labels from 3 to 2.
        Assert.Equal(("2", "2"), (Text("res_text"), Text("count")));
        Assert.Equal(new Vector3(0, 0, 30), car.transform.position);
        Assert.InRange(car.transform.eulerAngles.y, 89.9f, 90.1f);
        Assert.InRange(Body.velocity.magnitude, 0, 0.1f);
    }

    [Fact]
    public void RespawnsRunningOutEndInGameOver()
    {
        Boarded();
        car_detector detector = rock.GetComponent<car_detector>();
        // With one respawn left, the first crash still offers a respawn, which uses it up. The
        // next crash goes straight to game over, and a later Respawn_call keeps the count at 0.
        car_detector.respawn_count = 1;
        Engine.Hit(car, rock);
        detector.Respawn_call();
        Assert.Equal(0, car_detector.respawn_count);
        Assert.False(Shown("GameOver_Canvas"));
        Engine.Hit(car, rock);
        Assert.True(Shown("GameOver_Canvas"));
        Assert.False(Shown("Respawn_canvas"));
        detector.Respawn_call();
        Assert.Equal(0, car_detector.respawn_count);
    }

    [Fact]
    public void DecliningTheRespawnEndsTheRun()
    {
        Boarded();
        Engine.Hit(car, rock);
        // Declining the respawn shows game over, removes bg_sound and plays win. Within 2.8 s the
        // listener is paused.
        Object.FindObjectOfType<respawn_control>().close_respawn();
        Assert.Equal((false, true), (Shown("Respawn_canvas"), Shown("GameOver_Canvas")));
        Assert.Null(GameObject.Find("bg_sound"));
        Assert.Equal("win", Played.Last().name);
        Engine.Run(2.8f);
        Assert.True(AudioListener.pause);
    }

    [Fact]
    public void LyingOnTheGroundOffersARespawnThenGameOver()
    {
        Boarded();
        GameObject ground = Objects.Make("ground"), follower = GameObject.Find("follower");
        ground.AddComponent<BoxCollider>();
        GameObject note = follower.GetComponent<follow_car>().respawn_txt;
        // 105 steps in contact with the ground show the follower's respawn note. The note is gone
        // about a second later and one respawn is used (3 to 2). With none left, the same contact
        // ends in game over.
        for (int i = 0; i < 105; i++)
        {
            Engine.Touch(follower, ground, "Stay");
            Engine.Step();
        }
        Assert.True(note.activeInHierarchy);
        Engine.Run(1.1f);
        Assert.False(note.activeInHierarchy);
        Assert.Equal(2, car_detector.respawn_count);
        car_detector.respawn_count = 0;
        for (int i = 0; i < 105; i++)
        {
            Engine.Touch(follower, ground, "Stay");
            Engine.Step();
        }
        Assert.True(Shown("GameOver_Canvas"));
    }

    [Fact]
    public void CarOnItsCentreWithFewerThanThreeWheelsDownIsGameOver()
    {
        Canvas over = Objects.Popup("GameOver_Canvas");
        GameObject ground = Objects.Make("ground"), body = Objects.Make("body");
        ground.AddComponent<BoxCollider>();
        // A wide ground box centred at -0.5 with unit height, whose top is at 0.
        ground.transform.position = new Vector3(0, -0.5f, 0);
        ground.transform.localScale = new Vector3(100, 1, 100);
        detect_failure check = body.AddComponent<detect_failure>();
        check.center = Objects.Make("center", body).transform;
        check.wheels = new Transform[4];
        for (int i = 0; i < 4; i++)
        {
            check.wheels[i] = Objects.Make("wheel", body).transform;
            // i % 2 gives x 0 or 1 and i / 2 gives z 0 or 1, so the wheels form a unit square.
            // Wheels 0 and 1 are raised to 1 and wheels 2 and 3 sit at 0.1.
            check.wheels[i].position = new Vector3(i % 2, i < 2 ? 1 : 0.1f, i / 2);
        }
        check.center.position = new Vector3(0.5f, 0.1f, 0.5f);
        // With the centre low and only two wheels down, game over shows within 2.1 s. After wheel
        // 0 is lowered three wheels are down, and two more seconds leave the canvas hidden.
        Engine.Run(2.1f);
        Assert.True(over.enabled);
        over.enabled = false;
        check.wheels[0].position = new Vector3(0, 0.1f, 0);
        Engine.Run(2);
        Assert.False(over.enabled);
    }

    [Fact]
    public void FinishUnlocksTheNextLevelAndCountsTheBonusIntoCoins()
    {
        // Finishing level 1 saves Level 2. The bonus then counts up on its label in tens from 0 to
        // 50, and 40 plus 50 gives the 90 coins checked below.
        PlayerPrefs.SetInt("coins", 40);
        LevelManager.CurruntLevel = 1;
        Boarded();
        Engine.Touch(car, finish);
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        var bonus = new List<string>();
        for (int i = 0; i < 70; i++)
        {
            Engine.Step();
            bonus.Add(Text("bonus"));
        }
        // After 70 steps the body is unfrozen, the finish object is destroyed and the completed
        // canvas is not yet shown. After 200 more the body is frozen, the canvas, win sound and
        // zoom trigger follow, and bg_sound is gone.
        Assert.Equal((RigidbodyConstraints.None, true), (Body.constraints, finish == null));
        Assert.False(Shown("Level_Completed"));
        for (int i = 0; i < 200; i++)
        {
            Engine.Step();
            bonus.Add(Text("bonus"));
        }
        Assert.Equal(RigidbodyConstraints.FreezeAll, Body.constraints);
        Assert.True(Shown("Level_Completed"));
        Assert.Null(GameObject.Find("bg_sound"));
        Assert.Equal("win", Played.Last().name);
        Assert.Equal(new[] { "0", "10", "20", "30", "40", "50" }, bonus.Distinct());
        Assert.Equal((90, "90"), (PlayerPrefs.GetInt("coins"), Text("coins")));
        Assert.Equal("zoom", Triggers(GameObject.Find("level_com")).Last());
        Engine.Run(2.7f);
        Assert.True(AudioListener.pause);
    }

    [Fact]
    public void GameOverTriggerOpensItsCanvas()
    {
        Boarded();
        // The pit and the screen share the gameover tag. Touching the pit and waiting 2.6 s
        // enables that screen, destroys the pit and freezes the car.
        GameObject pit = Objects.Make("pit", null, "gameover");
        pit.AddComponent<BoxCollider>().isTrigger = true;
        Canvas over = Objects.Add<Canvas>("game_over_screen", null, "gameover");
        over.enabled = false;
        Engine.Touch(car, pit);
        Engine.Run(2.6f);
        Assert.True(over.enabled && pit == null);
        Assert.Equal(RigidbodyConstraints.FreezeAll, Body.constraints);
    }

    /// <summary>
    /// Makes a tagged trigger box.
    /// </summary>
    static GameObject Zone(string name, string tag = "Untagged")
    {
        GameObject trigger = Objects.Make(name, null, tag);
        trigger.AddComponent<BoxCollider>().isTrigger = true;
        return trigger;
    }

    /// <summary>
    /// Same as Zone, with one script of type T added.
    /// </summary>
    static GameObject Zone<T>(string name) where T : Component, new()
    {
        GameObject trigger = Zone(name);
        trigger.AddComponent<T>();
        return trigger;
    }

    [Fact]
    public void SlowMotionRunsFromItsZoneToItsEndThenTheCameraIsHandedBack()
    {
        Boarded();
        // The rig's speeds of 3 and 2 are the values it must return to at the end.
        AutoCam cam = Objects.Add<AutoCam>("MultipurposeCameraRig");
        cam.m_MoveSpeed = 3;
        cam.m_TurnSpeed = 2;
        GameObject slow = Zone<slowdown>("slow_zone"), end = Zone<slowdown_off>("slow_end");
        Engine.Step();
        // The slow zone halves time, moves the rider to x -15, disables its own collider and sets
        // slowdown.triggered. The end zone restores time and rider x, clears the flag and disables
        // the rig.
        Engine.Touch(car, slow);
        Assert.Equal((0.5f, -15f, false, true), (Time.timeScale, Rider.localPosition.x, slow.GetComponent<BoxCollider>().enabled, slowdown.triggered));
        car.transform.position = new Vector3(3, 0, 40);
        Engine.Touch(car, end);
        Assert.Equal((1f, 0f, false, false), (Time.timeScale, Rider.localPosition.x, cam.enabled, slowdown.triggered));
        // On the next step the rig sits on top_view_follower. 2.5 s later it is enabled again with
        // a move speed still between 1.5 and 2.5, and one second after that both speeds are back
        // to 3 and 2.
        Engine.Step();
        Assert.Equal(car.transform.Find("top_view_follower").position, cam.transform.position);
        Engine.Run(2.5f);
        Assert.True(cam.enabled);
        Assert.InRange(cam.m_MoveSpeed, 1.5f, 2.5f);
        Engine.Run(1);
        Assert.Equal((3f, 2f), (cam.m_MoveSpeed, cam.m_TurnSpeed));
    }

    [Fact]
    public void ZonesRewardCoinsAndSetTimeAndMass()
    {
        Boarded();
        car.AddComponent<trigger_exit>();
        GameObject walker = Objects.Make("Player", null, "Player");
        walker.AddComponent<BoxCollider>();
        // Touching zone gives 100 coins, sets not_slowdown.triggered and moves the rider to x -15.
        // A walker tagged Player gets time 1 in drop and time 5 in fast. The masson and massoff
        // tags set the car's mass to 500 and 1000.
        Engine.Touch(car, zone);
        Assert.Equal((100, true, -15f), (CoinManager.GetCoins(), not_slowdown.triggered, Rider.localPosition.x));
        Time.timeScale = 0.5f;
        Engine.Touch(walker, Zone<player_drop_control>("drop"));
        Assert.Equal(1, Time.timeScale);
        Engine.Touch(walker, Zone<timescale_control>("fast"));
        Assert.Equal(5, Time.timeScale);
        Engine.Touch(car, Zone("light_road", "masson"));
        Assert.Equal(500, Body.mass);
        Engine.Touch(car, Zone("heavy_road", "massoff"));
        Assert.Equal(1000, Body.mass);
    }

    /// <summary>
    /// Builds a speed trap and drives the car through it. The start gate is touched and ten steps
    /// pass. The car is then placed at z 20 moving at 10 and touches the gate named by limit, whose
    /// destination is the landing at z 100. That gate's name is the only difference between the
    /// jump test and the no-jump test.
    /// </summary>
    static (GameObject start, GameObject pivot, GameObject marker) SpeedTrap(string limit)
    {
        GameObject start = Zone<car_speed_monitor>("trap_start"), marker = Objects.Make("jump_marker"), goal = Zone<destination>("landing");
        marker.AddComponent<manage_animation>();
        // The marker starts with a z scale of 2, so the smaller scale checked later shows that the
        // trap reset it.
        marker.transform.localScale = new Vector3(1, 1, 2);
        GameObject pivot = Objects.Add<Animator>("pivot", marker).gameObject;
        goal.transform.position = new Vector3(0, 0, 100);
        Zone<car_speed_monitor1>(limit).GetComponent<car_speed_monitor1>().destination = goal.transform;
        Engine.Step();
        Engine.Touch(car, start);
        Engine.Step(10);
        car.transform.position = new Vector3(0, 0, 20);
        Body.velocity = new Vector3(0, 0, 10);
        Engine.Touch(car, GameObject.Find(limit));
        return (start, pivot, marker);
    }

    [Fact]
    public void SpeedTrapJumpCarriesAFastCarToItsDestination()
    {
        Boarded();
        var (start, pivot, marker) = SpeedTrap("100");
        // A jumping car becomes kinematic and follows its parent. The pivot gets the run trigger,
        // the marker moves to the car's spot with a z scale of about 0.8, and the start timer
        // stops.
        Assert.True(Body.isKinematic && car.GetComponent<parent_follower>().enabled);
        Assert.Equal("run", Triggers(pivot).Last());
        Assert.Equal(new Vector3(0, 0, 20), marker.transform.position);
        Assert.InRange(marker.transform.localScale.z, 0.79f, 0.81f);
        Assert.False(car_speed_monitor.start_timer);
        // While kinematic the car copies the pivot's position. At z 99.5, near the landing, it is
        // released with velocity (0,0,2).
        pivot.transform.position = new Vector3(0, 5, 60);
        Engine.Step();
        Assert.Equal(new Vector3(0, 5, 60), car.transform.position);
        pivot.transform.position = new Vector3(0, 0, 99.5f);
        Engine.Step();
        Assert.False(Body.isKinematic || car.GetComponent<parent_follower>().enabled);
        Assert.Equal(new Vector3(0, 0, 2), Body.velocity);
        // A second run gives the same marker scale, so the scale is set each time and not
        // compounded.
        car.transform.position = new Vector3(0, 0, 20);
        Engine.Touch(car, start);
        Engine.Touch(car, GameObject.Find("100"));
        Assert.InRange(marker.transform.localScale.z, 0.79f, 0.81f);
    }

    [Fact]
    public void SpeedTrapGivesASlowCarNoJump()
    {
        Boarded();
        // The 9 gate leaves the car dynamic and sets car_speed_monitor.time to 0.
        SpeedTrap("9");
        Assert.False(Body.isKinematic);
        Assert.Equal(0, car_speed_monitor.time);
    }

    [Fact]
    public void PauseFreezesTheGameUntilResume()
    {
        Boarded();
        GameObject coin = Objects.Make("spinning_coin");
        Rigidbody2D body = coin.AddComponent<Rigidbody2D>();
        body.velocity = new Vector2(1, 2);
        Animator spin = coin.AddComponent<Animator>();
        coin.AddComponent<Pause>();
        coin.transform.eulerAngles = new Vector3(0, 0, 30);
        coin.transform.position = new Vector3(0, 0, 1);
        Engine.Step();
        Buttons_Event b = Object.FindObjectOfType<Buttons_Event>();
        user.sv(1);
        b.Pause();
        // Pause sets time scale to 0, shows the canvas, marks the game paused and pauses audio. On
        // the next step the coin's 2D body is frozen and its animator disabled.
        Assert.Equal((0f, true, true, true), (Time.timeScale, Shown("Pause_Canvas"), GameState.isPaused(), AudioListener.pause));
        Vector3 at = car.transform.position;
        Engine.Step();
        Assert.Equal((RigidbodyConstraints2D.FreezeAll, false), (body.constraints, spin.enabled));
        // The coin is moved during the pause, yet after a second it is back at (0,0,1) with its 30
        // degree z angle, and the car has not moved either.
        coin.transform.position = new Vector3(5, 5, 0);
        Engine.Run(1);
        Assert.Equal((Vector3.forward, 30.0), (coin.transform.position, System.Math.Round(coin.transform.eulerAngles.z, 3)));
        Assert.Equal(at, car.transform.position);
        // Resume restores time 1, hides the canvas and unpauses audio. On the next step the coin
        // gets its velocity (1,2) and animator back, and the car moves because sv(1) is still
        // held.
        b.Resume();
        Assert.Equal((1f, false, true, false), (Time.timeScale, Shown("Pause_Canvas"), GameState.isPlaying(), AudioListener.pause));
        Engine.Step();
        Assert.Equal((RigidbodyConstraints2D.None, 1f, 2f, true), (body.constraints, body.velocity.x, body.velocity.y, spin.enabled));
        Assert.NotEqual(at, car.transform.position);
        // Levels and Restart also clear a pause, setting time back to 1 and unpausing the
        // listener.
        b.Pause();
        b.Levels();
        Assert.Equal((1f, false), (Time.timeScale, AudioListener.pause));
        Time.timeScale = 0;
        AudioListener.pause = true;
        b.Restart();
        Assert.Equal((1f, false), (Time.timeScale, AudioListener.pause));
    }

    [Fact]
    public void LevelBackKeyPausesResumesAndLeavesFromItsPopups()
    {
        Boarded();
        // Back pauses the game, and a second Back resumes it. With Level_Completed shown, Back
        // loads levels.
        Back();
        Assert.True(Shown("Pause_Canvas") && GameState.isPaused());
        Back();
        Assert.False(Shown("Pause_Canvas"));
        Assert.Equal(1, Time.timeScale);
        GameObject.Find("Level_Completed").GetComponent<Canvas>().enabled = true;
        Back();
        Assert.Equal("levels", Application.loadedLevelName);
    }

    /// <summary>
    /// Makes a UI item under the ring with an image, a caption of the same name, a world x position
    /// and a ZOOM script. The tests vary only the x position.
    /// </summary>
    static GameObject ZoomItem(string name, GameObject ring, float x)
    {
        GameObject item = Objects.Make(name, ring);
        item.AddComponent<RectTransform>();
        item.AddComponent<Image>();
        Objects.Label("caption", name, item);
        item.transform.position = new Vector3(x, 0, 0);
        item.AddComponent<ZOOM>();
        return item;
    }

    [Fact]
    public void ScreenEffectsAnimate()
    {
        SpriteRenderer blinker = Objects.Add<SpriteRenderer>("blinker");
        blinker.gameObject.AddComponent<color_changing_script>();
        offseteditor road = Objects.Add<offseteditor>("road");
        road.mat = new Material();
        Dropdown choice = Objects.Add<Dropdown>("sky_choice");
        SkyboxChanger sky = choice.gameObject.AddComponent<SkyboxChanger>();
        sky.Skyboxes = new[] { new Material(), new Material() };
        GameObject reverse = Objects.Make("reverse", Objects.Make("speedometer"));
        reverse.SetActive(false);
        reverse_image_control reversing = Objects.Add<reverse_image_control>("reverse_control");
        // bg_selector 2 leads to the third background being active, and the stored value is then
        // 0.
        PlayerPrefs.SetInt("bg_selector", 2);
        GameObject backgrounds = Objects.Make("backgrounds");
        for (int i = 0; i < 3; i++) Objects.Make("background", backgrounds).SetActive(false);
        backgrounds.AddComponent<random_bg_sound_selector>();
        GameObject ring = Objects.Make("ring", Objects.Make("menu_wheel"));
        // After the run, the item at x 100 has scale 1.4 and alpha 0.8 and is moved to sibling
        // index 1, last of the ring's two children. The item at x 600 has scale 1 and alpha 0.
        GameObject near = ZoomItem("near", ring, 100), far = ZoomItem("far", ring, 600);
        Engine.Step();
        // The blinker starts cyan and swaps to yellow and back every half second.
        Assert.Equal(Color.cyan, blinker.color);
        Engine.Run(0.5f);
        Assert.Equal(Color.yellow, blinker.color);
        Engine.Run(0.5f);
        Assert.Equal(Color.cyan, blinker.color);
        // The road texture's x offset is about -1.02 after one second and between -0.6 and -0.4
        // after 4.5 more.
        Assert.InRange(road.mat.offsets["_MainTex"].x, -1.03f, -1.01f);
        Engine.Run(4.5f);
        Assert.InRange(road.mat.offsets["_MainTex"].x, -0.6f, -0.4f);
        // Choosing option 1 makes the second skybox material the active skybox.
        choice.value = 1;
        sky.ChangeSkybox();
        Assert.Same(sky.Skyboxes[1], RenderSettings.skybox);
        reversing.reverse_enabler();
        Assert.True(reverse.activeInHierarchy);
        reversing.close_reverse_enabler();
        Assert.False(reverse.activeInHierarchy);
        Assert.True(backgrounds.transform.GetChild(2).gameObject.activeInHierarchy);
        Assert.Equal(0, PlayerPrefs.GetInt("bg_selector"));
        Assert.Equal((1.4, 0.8, near.transform), (System.Math.Round(near.transform.localScale.x, 3), System.Math.Round(near.GetComponent<Image>().color.a, 3), ring.transform.GetChild(1)));
        Assert.Equal((1f, 0f), (far.transform.localScale.x, far.GetComponent<Image>().color.a));
    }
}
