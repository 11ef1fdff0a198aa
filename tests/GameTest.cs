using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a cleared engine: no objects, preferences, keys or timers.</summary>
public abstract class GameTest
{
    /// <summary>Music and sound are on, as the home screen leaves them on a first run.</summary>
    protected GameTest()
    {
        Engine.Reset();
        Music_Manager.isOn = SoundManager.isOn = true;
    }

    protected static bool Shown(string canvas) { return GameObject.Find(canvas).GetComponent<Canvas>().enabled; }

    protected static List<AudioClip> Played { get { return GameObject.Find("sounds").GetComponent<AudioSource>().played; } }

    protected static List<string> Triggers(GameObject g) { return g.GetComponent<Animator>().triggers; }

    protected static string Text(string name) { return GameObject.Find(name).GetComponent<UnityEngine.UI.Text>().text; }

    protected static void Back()
    {
        Engine.Press(KeyCode.Escape);
        Engine.Step();
    }

    /// <summary>A level with the first car chosen, after the player boarded it.</summary>
    protected static void Boarded()
    {
        PlayerPrefs.SetInt("car_name", 1);
        Scenes.Level();
        Engine.Step(2);
        Scenes.hotspot.GetComponent<car_detail>().car1();
        Engine.Step();
    }
}
