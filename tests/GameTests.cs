/*
 * Runs the game's scripts through Host and the engine in this process, then checks what their
 * objects, buttons, texts, PlayerPrefs, game time and printed output show. The constructor puts
 * the shared statics back and redirects the console, so the tests may not run in parallel. Each
 * test loads a scene with Host.Load, which rebuilds Host.objects. It then acts with Host.Tap,
 * Host.Send or Host.Touch and advances game time with Engine.RunFrames, often in two steps just
 * before and just after a timed change so that the moment of the change is pinned.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test loads its scene as the example does, then taps, runs frames or sends as the host would.
public class GameTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test reads only the output it produced.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Controlmanager.r = false;
        // An active AndroidObj left by another test would join Tap's search and receive Send, so
        // it is destroyed first.
        if (GameObject.Find("AndroidObj") != null)
        {
            UnityEngine.Object.Destroy(GameObject.Find("AndroidObj"));
        }
        Console.SetOut(output);
    }

    static bool On(string name)
    {
        // Throws KeyNotFoundException for a name that the current scene did not build.
        return Host.objects[name].activeSelf;
    }

    static T Get<T>(string name) where T : Component
    {
        return Host.objects[name].GetComponent<T>();
    }

    // The menu after its splash: home is shown.
    static void Menu()
    {
        Host.Load("menu");
        // Five seconds covers the splash, because the home panel shows at the 300th frame.
        Engine.RunFrames(5);
    }

    [Fact]
    public void SplashTurnsIntoHomeAfterFiveSeconds()
    {
        // Both are zeroed first to show that the menu sets them back to 1; frames still run while
        // game time stands still, since RunFrames counts frames.
        Time.timeScale = 0;
        AudioListener.volume = 0;
        Host.Load("menu");
        // This runs 294 frames and then 6 more, so the switch lands at frame 300, which is 5 s;
        // the engine's small tolerance absorbs the error in the float sum.
        Engine.RunFrames(4.9f);
        Assert.False(On("home"));
        Assert.True(On("loading"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        Engine.RunFrames(0.1f);
        Assert.True(On("home"));
        Assert.False(On("loading"));
    }

    [Fact]
    public void HomeButtonsOpenTheirPanels()
    {
        Menu();
        Host.Tap("Play");
        Assert.True(On("levelspanel"));
        Assert.False(On("home"));
        Host.Tap("Back");
        Assert.True(On("home"));
        Assert.False(On("levelspanel"));
        Host.Tap("Garage");
        Assert.True(On("carselect"));
        Assert.False(On("home"));
        Assert.True(On("cam"));
        Assert.False(On("cam2"));
        Host.Tap("more");
        Host.Tap("rateus");
        Assert.Contains("OpenURL https://play.google.com/store/apps/dev?id=", output.ToString());
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", output.ToString());
    }

    [Fact]
    public void LevelListUnlocksSavedLevels()
    {
        PlayerPrefs.SetString("level3", "unlocked");
        Host.Load("menu");
        Engine.RunFrames(1 / 60f);
        foreach (int i in new[] { 0, 2 })
        {
            // Buttons 0 and 2 are tappable with no lock image, while button 1 stays locked with
            // its lock image on.
            Assert.True(Get<Button>("levelButtons[" + i + "]").interactable);
            Assert.False(On("lckedImage[" + i + "]"));
        }
        Assert.False(Get<Button>("levelButtons[1]").interactable);
        Assert.True(On("lckedImage[1]"));
    }

    [Fact]
    public void LevelPickLoadsGameplayAfterTheLoadingPanel()
    {
        Menu();
        // Zeroed so the test can see that the tap restores it.
        Time.timeScale = 0;
        Host.Tap("level1");
        Assert.True(On("load"));
        Assert.Equal(1, PlayerPrefs.GetInt("level"));
        Assert.Equal(1, Levels.levelnum);
        Assert.Equal(1, Time.timeScale);
        // This runs 147 frames and then 3, so the gameplay load lands at frame 150, 2.5 s after
        // the tap.
        Engine.RunFrames(2.45f);
        Assert.DoesNotContain("LoadScene gameplay", output.ToString());
        Engine.RunFrames(0.05f);
        Assert.Contains("LoadScene gameplay", output.ToString());
        Assert.True(Host.objects.ContainsKey("levelmanger"));
    }

    [Fact]
    public void GaragePicksTheSavedCarAndCyclesThem()
    {
        PlayerPrefs.SetInt("color", 3);
        PlayerPrefs.SetInt("Car_3", 1);
        Menu();
        Assert.True(On("bluebus"));
        Assert.False(On("yellowbus"));
        // Next steps bluebus, yellowbus, redbus; two prev taps step back to bluebus.
        Host.Tap("Next");
        Assert.True(On("yellowbus"));
        Host.Tap("Next");
        Assert.True(On("redbus"));
        Host.Tap("prev");
        Host.Tap("prev");
        Assert.True(On("bluebus"));
        Host.Tap("Select");
        Assert.Equal(3, PlayerPrefs.GetInt("color"));
        Assert.True(On("levelspanel"));
        Assert.False(On("carselect"));
        // The class prefix reaches the Back of RotateBus rather than the first script that
        // declares Back.
        Host.Tap("RotateBus.Back");
        Assert.True(On("home"));
    }

    [Fact]
    public void GarageShowsEachCarWithItsOwnLock()
    {
        Menu();
        // Three steps in either direction pass every car. With nothing saved only yellowbus is
        // selectable, any other car shows LockBtn, and img1 and img2 follow redbus and bluebus.
        foreach (string step in new[] { "Next", "prev" })
        {
            for (int i = 0; i < 3; i++)
            {
                Host.Tap(step);
                bool yellow = On("yellowbus");
                Assert.Equal(yellow, Get<Button>("selectBtn").enabled);
                Assert.Equal(!yellow, On("LockBtn"));
                Assert.Equal(On("redbus"), On("img1"));
                Assert.Equal(On("bluebus"), On("img2"));
            }
        }
        // From yellowbus, Next shows redbus; Lock and a successful ad unlock it, and three more
        // Next taps come back to it unlocked.
        Host.Tap("Next");
        Host.Tap("Lock");
        Host.Send("AndroidObj", "AdSuccessCallBack", "1");
        Host.Tap("Next");
        Host.Tap("Next");
        Host.Tap("Next");
        Assert.True(On("redbus"));
        Assert.True(Get<Button>("selectBtn").enabled);
        Assert.False(On("LockBtn"));
        Assert.False(On("img1"));
    }

    [Fact]
    public void RewardedVideoUnlocksTheShownCar()
    {
        Menu();
        Host.Tap("Garage");
        // prev from yellowbus shows bluebus, the car that Car_3 guards.
        Host.Tap("prev");
        Host.Tap("Lock");
        Assert.Contains("Android GameVideo1(1)", output.ToString());
        // The rewarded video is only requested here, and nothing is saved until the Android side
        // answers.
        Assert.Equal(0, PlayerPrefs.GetInt("Car_3"));
        Host.Send("AndroidObj", "AdSuccessCallBack", "1");
        Assert.Equal(1, PlayerPrefs.GetInt("Car_3"));
        Assert.Equal(3, PlayerPrefs.GetInt("color"));
        Assert.False(On("LockBtn"));
        Assert.True(Get<Button>("selectBtn").enabled);
    }

    [Fact]
    public void LockedButtonsIgnoreTaps()
    {
        Menu();
        // level10 is bound to levelButtons[1], which is locked when nothing is saved, so the tap
        // is refused and the loading panel stays off.
        Assert.False(Host.Tap("level10"));
        Assert.False(On("load"));
        Host.Tap("Next");
        // redbus is locked, so selectBtn is disabled and color stays at its default of 0.
        Assert.False(Host.Tap("Select"));
        Assert.Equal(0, PlayerPrefs.GetInt("color"));
    }

    [Fact]
    public void ChannelButtonsReachTheAndroidSide()
    {
        Menu();
        // These taps reach AndroidTool on AndroidObj, whose Android calls are printed.
        Host.Tap("KeFu");
        Host.Tap("YinSi");
        Host.Tap("MoreGame");
        Assert.Contains("Android KeFu()", output.ToString());
        Assert.Contains("Android YinSi()", output.ToString());
        Assert.Contains("Android MoreGame()", output.ToString());
    }

    [Fact]
    public void VersionPicksTheChannelButtons()
    {
        AndroidTool.single.IniVersion();
        Assert.Contains("Android Version()", output.ToString());
        // Vivo shows only the kefu button, Oppo shows both, and any other version shows neither.
        foreach ((string version, bool kefu, bool more) in new[] { ("Vivo", true, false), ("Oppo", true, true), ("Other", false, false) })
        {
            Host.Send("AndroidObj", "SetVersion", version);
            GameObject kefuButton = new GameObject("kefu");
            GameObject moreButton = new GameObject("more");
            kefuButton.SetActive(false);
            moreButton.SetActive(false);
            AndroidTool.single.UpdateVersion(kefuButton, moreButton);
            Assert.Equal(version, AndroidTool.single.GetVersion());
            Assert.Equal(kefu, kefuButton.activeSelf);
            Assert.Equal(more, moreButton.activeSelf);
        }
    }

    [Fact]
    public void AdCallbacksRunWhileStored()
    {
        int calls = 0;
        AndroidTool.AdCallBack count = () => calls++;
        AndroidTool tool = AndroidTool.single;
        // Assert.Throws needs the exact type, so the bare Exception thrown when nothing is stored
        // is told apart from the FormatException that a non-number gives.
        Assert.Throws<Exception>(() => Host.Send("AndroidObj", "AdSuccessCallBack", "1"));
        Assert.Throws<FormatException>(() => Host.Send("AndroidObj", "AdSuccessCallBack", "one"));
        tool.CallAdEvent(AndroidToolEnum.VideoClick, count);
        // A stored callback runs on every success, here twice, until it is removed.
        Host.Send("AndroidObj", "AdSuccessCallBack", "1");
        Host.Send("AndroidObj", "AdSuccessCallBack", "1");
        Assert.Equal(2, calls);
        tool.RemoveEvent(AndroidToolEnum.VideoClick, count);
        Assert.Throws<Exception>(() => Host.Send("AndroidObj", "AdSuccessCallBack", "1"));
    }

    [Fact]
    public void LevelSetUpPlacesTheSavedLevel()
    {
        PlayerPrefs.SetInt("level", 2);
        PlayerPrefs.SetInt("color", 3);
        Host.Load("gameplay");
        Engine.RunFrames(1 / 60f);
        // Level 2 places the bus, the start image and cam2 at its spot, turns on only Level2 and
        // shows its hint; color 3 leaves only bluebus on.
        Assert.Equal(new Vector3(-45.88f, 0.89f, 29.22f), Host.objects["yellowbus"].transform.position);
        Assert.Equal(new Vector3(-47.12f, 0.954f, 29.18f), Host.objects["Startimage"].transform.position);
        Assert.Equal(new Vector3(-47.12f, 0.954f, 29.18f), Host.objects["cam2"].transform.position);
        Assert.Equal(new Vector3(90.164f, -60.547f, 29.90999f), Host.objects["cam2"].transform.eulerAngles);
        Assert.Equal(new[] { 2 }, Enumerable.Range(1, 25).Where(i => On("Level" + i)));
        Assert.Equal("Hint:use reverse gear", Get<Text>("cubetext").text);
        Assert.True(Get<Text>("cubetext").enabled);
        Assert.True(On("bluebus"));
        Assert.False(On("yellowbus"));
        Assert.False(On("redbus"));
        // 118 frames leave cam2 off and 121 turn it on, so the camera switch falls at about 2 s.
        Engine.RunFrames(1.95f);
        Assert.False(On("cam2"));
        Engine.RunFrames(0.05f);
        Assert.True(On("cam2"));
        Assert.False(On("cam1"));
        Assert.False(On("control"));
        Assert.True(Get<Text>("cubetext").enabled);
        Engine.RunFrames(2);
        Assert.True(On("control"));
        Assert.False(Get<Text>("cubetext").enabled);
    }

    [Fact]
    public void LevelSetUpWithoutASavedLevelMovesNothing()
    {
        Host.Load("gameplay");
        Engine.RunFrames(5);
        // Without a saved level the bus stays at the origin, no Level object turns on, and the
        // controls never appear, even after 5 s.
        Assert.Equal(default(Vector3), Host.objects["yellowbus"].transform.position);
        Assert.DoesNotContain(Enumerable.Range(1, 25), i => On("Level" + i));
        Assert.False(On("control"));
        Assert.True(On("build"));
        PlayerPrefs.SetInt("level", 14);
        Host.Load("gameplay");
        Engine.RunFrames(1 / 60f);
        Assert.False(On("build"));
    }

    [Fact]
    public void GearsShowTheirPedals()
    {
        string[] gears = { "drive", "race", "reverse", "Break", "neutral", "parkgear" };
        Host.Load("gameplay");
        // No frame has run yet, so only Awake and OnEnable come before these taps.
        Host.Tap("drived");
        Assert.Equal(new[] { true, true, false, false, false, false }, gears.Select(On));
        Host.Tap("reversed");
        Assert.Equal(new[] { false, false, true, true, false, false }, gears.Select(On));
    }

    [Fact]
    public void ParkingCompletesTheLevel()
    {
        Menu();
        Host.Tap("level1");
        // This takes 2.5 s to the gameplay load, then 5 s of gameplay before parking.
        Engine.RunFrames(7.5f);
        Host.Tap("Park");
        Assert.True(Get<Rigidbody>("yellowbus").isKinematic);
        Assert.True(Get<Rigidbody>("redbus").isKinematic);
        Assert.True(Get<Rigidbody>("bluebus").isKinematic);
        Assert.True(Get<AudioSource>("celebration").isPlaying);
        Assert.False(On("control"));
        // The complete panel appears between 3.95 s and 4.05 s after parking.
        Engine.RunFrames(3.95f);
        Assert.False(On("levelcomplete"));
        Engine.RunFrames(0.1f);
        Assert.True(On("levelcomplete"));
        Assert.Contains("Android ChaPing()", output.ToString());
        Assert.Equal("500", Get<Text>("score").text);
        Assert.Equal("unlocked", PlayerPrefs.GetString("level2"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        Host.Load("menu");
        Engine.RunFrames(1 / 60f);
        // level10 is bound to levelButtons[1], the button that the saved level2 makes tappable.
        Assert.True(Host.Tap("level10"));
    }

    [Fact]
    public void ParkingUnlocksTheLevelOfTheTable()
    {
        // Each pair is the level played and the one key it unlocks: 2 gives level13, 10 gives
        // level3, 20 gives level14 and 9 gives none. Prefs are cleared every round so that only
        // the new key counts.
        foreach ((int level, string key) in new[] { (2, "level13"), (10, "level3"), (20, "level14"), (9, null) })
        {
            PlayerPrefs.DeleteAll();
            Time.timeScale = 1;
            Host.Load("gameplay");
            Levels.levelnum = level;
            Host.Tap("Park");
            Engine.RunFrames(4);
            Assert.Equal(key == null ? 0 : 1, Enumerable.Range(1, 25).Count(i => PlayerPrefs.HasKey("level" + i)));
            Assert.True(key == null || PlayerPrefs.GetString(key) == "unlocked");
        }
    }

    [Fact]
    public void CarContactsShowMarkersHintsAndCrashes()
    {
        PlayerPrefs.SetInt("level", 1);
        Host.Load("gameplay");
        Engine.RunFrames(2 / 60f);
        // Entering a park trigger shows park and hides park1, and leaving a wall trigger reverses
        // that.
        Host.Touch("enter", "park");
        Assert.True(On("park"));
        Assert.False(On("park1"));
        Host.Touch("exit", "wall");
        Assert.False(On("park"));
        Assert.True(On("park1"));
        // A null result means a script destroyed the touched text object; its hint then shows for
        // about 4 s.
        Assert.True(Host.Touch("enter", "text") == null);
        Assert.True(Get<Text>("cubetext").enabled);
        Engine.RunFrames(3.95f);
        Assert.True(Get<Text>("cubetext").enabled);
        Engine.RunFrames(0.05f);
        Assert.False(Get<Text>("cubetext").enabled);
        Engine.RunFrames(4);
        // A hit leaves the touched object in place, shows the crash screens, cuts the controls and
        // plays crashh.
        Assert.True(Host.Touch("hit", "hit") != null);
        Assert.True(On("crash"));
        Assert.True(On("message"));
        Assert.False(On("control"));
        Assert.True(Get<AudioSource>("crashh").isPlaying);
        // The fail panel follows the crash by 6 s and stops game time.
        Engine.RunFrames(5.95f);
        Assert.False(On("levelfail"));
        Engine.RunFrames(0.05f);
        Assert.True(On("levelfail"));
        Assert.True(On("Fail"));
        Assert.False(On("crash"));
        Assert.Equal(0, Time.timeScale);
        // With game time stopped, touching hit1 still destroys it and brings crash back.
        Assert.True(Host.Touch("enter", "hit1") == null);
        Assert.True(On("crash"));
    }

    [Fact]
    public void ControlFlagKeepsTheLevelListShown()
    {
        Controlmanager.r = true;
        Host.Load("menu");
        // Past the 5 s splash, the flag keeps home hidden and the level list shown.
        Engine.RunFrames(5.1f);
        Assert.False(On("home"));
        Assert.True(On("levelspanel"));
    }

    [Fact]
    public void GarageCameraTurnsEachFrame()
    {
        Menu();
        Host.Tap("Garage");
        // Game time is stopped, yet 60 frames turn the camera 18 degrees, 0.3 per frame, checked
        // to three decimals.
        Time.timeScale = 0;
        Engine.RunFrames(1);
        Assert.Equal(18, Host.objects["cam"].transform.eulerAngles.y, 3);
    }
}
