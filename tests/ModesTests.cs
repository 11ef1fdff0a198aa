/*
 * Drives the mode screen, the level page and the unlock rule through scene helpers and single
 * engine steps, then asserts on tags, object names, loaded scene names and saved preferences. Each
 * test sets its own stored progress first, because what the pages show and which scene loads are
 * read from PlayerPrefs and the static LevelManager fields.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ModesTests : GameTest
{
    /// <summary>
    /// A difficulty counts as marked when the Image on the object with that tag is enabled, so the
    /// tag must exist in the loaded scene.
    /// </summary>
    static bool Marked(string tag) { return GameObject.FindGameObjectWithTag(tag).GetComponent<Image>().enabled; }

    [Fact]
    public void DifficultyIsChosenShownAndLeftByTheBackKey()
    {
        LevelManager.reachableLevel = 7;
        level_category_decider modes = Scenes.Modes();
        Engine.Step();
        // With reachableLevel at 7, only the hard marker is expected to be enabled.
        Assert.Equal(new[] { false, false, true }, new[] { Marked("easy"), Marked("medium"), Marked("hard") });
        modes.hard_mode();
        Assert.Equal(3, PlayerPrefs.GetInt("playmode"));
        Assert.True(Shown("Loading_Canvas"));
        Engine.Step();
        Assert.Equal("levels", Application.loadedLevelName);

        Scenes.LevelPage();
        Engine.Step();
        // Only the container for the stored playmode 3 should exist, so the other two Find calls
        // return null.
        Assert.Equal(new[] { false, false, true }, new[] { "easy_levels", "medium_levels", "hard_levels" }.Select(m => GameObject.Find(m) != null));
        Back();
        Engine.Step();
        Assert.Equal("playing_modes", Application.loadedLevelName);
        Scenes.Modes();
        Back();
        Engine.Step();
        Assert.Equal("car", Application.loadedLevelName);
    }

    [Fact]
    public void LevelPageNumbersLocksAndLoadsOnlyOpenLevels()
    {
        PlayerPrefs.SetInt("Level", 2);
        Button[] buttons = Scenes.LevelPage();
        Engine.Step();
        // Child 0 of each button holds its number text and child 1 its lock; with Level at 2, the
        // locks on levels 3 and 4 are active.
        Assert.Equal(new[] { "1", "2", "3", "4" }, buttons.Select(b => b.transform.GetChild(0).GetComponent<Text>().text));
        Assert.Equal(new[] { false, false, true, true }, buttons.Select(b => b.transform.GetChild(1).gameObject.activeInHierarchy));
        buttons[2].onClick.Invoke();
        buttons[2].GetComponent<LevelManager>().LoadLevel();
        // Loading the locked third level must show neither the loading canvas nor the popup, yet
        // CurruntLevel is still expected to read 3.
        Assert.False(Shown("Loading_Canvas") || Shown("1"));
        Assert.Equal(3, LevelManager.CurruntLevel);
        buttons[1].GetComponent<LevelManager>().LoadLevel();
        Assert.True(Shown("1"));
        Assert.Equal(("Challenge 2", "Reach the finish"), (Text("title"), Text("description")));
        buttons[1].onClick.Invoke();
        Engine.Step();
        Assert.Equal("level2", Application.loadedLevelName);
    }

    [Fact]
    public void OnlyFinishingTheFurthestLevelRaisesTheUnlock()
    {
        PlayerPrefs.SetInt("Level", 3);
        LevelManager.CurruntLevel = 2;
        // Finishing level 2 while 3 is unlocked leaves the stored value at 3; only finishing level
        // 3 raises it to 4.
        LevelManager.Upgrade();
        Assert.Equal(3, PlayerPrefs.GetInt("Level"));
        LevelManager.CurruntLevel = 3;
        LevelManager.Upgrade();
        Assert.Equal((4, 4), (PlayerPrefs.GetInt("Level"), LevelManager.reachableLevel));
        LevelManager.GotoNext();
        Assert.Equal("Level4", Application.loadedLevelName);
    }
}
