using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The main menu's jobs, from the launcher's own scenes.
/// </summary>
public class MenuJobTests {
    static List<string> startMainMenu() {
        var loaded = new List<string>();
        Scenes.RegisterAll();
        EngineHost.SceneLoaded += loaded.Add;
        SceneManager.LoadScene(Scenes.First);
        steps(70);
        return loaded;
    }

    static void steps(int count) {
        for (var i = 0; i < count; i++) EngineHost.Step();
    }

    [Fact]
    public void QuitAsksFirstThenQuits() {
        using (new TestWorld()) {
            startMainMenu();
            TestWorld.Click(1600, 1000);
            steps(5);
            Assert.False(EngineHost.QuitRequested);

            TestWorld.Click(800, 600);
            Assert.True(EngineHost.QuitRequested);
        }
    }

    [Fact]
    public void TheCampaignOpensWithTheIntroStripTheFirstTime() {
        using (new TestWorld()) {
            var loaded = startMainMenu();
            TestWorld.Click(1600, 100);
            TestWorld.Click(1200, 240);
            steps(120);
            Assert.Equal(new[] { "MainMenu", "StripIntro" }, loaded);
        }
    }

    [Fact]
    public void TheSpeedrunSelectorOpens() {
        using (new TestWorld()) {
            startMainMenu();
            TestWorld.Click(1600, 190);
            steps(60);
            Assert.True(SpeedrunSelector.active);
        }
    }
}
