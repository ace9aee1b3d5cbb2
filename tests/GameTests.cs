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
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Controlmanager.r = false;
        if (GameObject.Find("AndroidObj") != null)
        {
            UnityEngine.Object.Destroy(GameObject.Find("AndroidObj"));
        }
        Console.SetOut(output);
    }

    static bool On(string name)
    {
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
        Engine.RunFrames(5);
    }

    [Fact]
    public void SplashTurnsIntoHomeAfterFiveSeconds()
    {
        Time.timeScale = 0;
        AudioListener.volume = 0;
        Host.Load("menu");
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
    public void GarageShowsEachCarWithItsOwnLock()
    {
        Menu();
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
}
