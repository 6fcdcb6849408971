/*
 * Drives the main menu through the launcher's engine host: each test registers the scenes, loads
 * the first one, steps frames, clicks screen points and then checks a quit request, the scenes
 * loaded, the text drawn or a static flag. startMainMenu returns a list that
 * EngineHost.SceneLoaded fills, and it runs 70 frames so the menu is up before any click. The Pit
 * of Fame test points the resource folder at its own data file and reloads the leaderboards, then
 * restores both in a finally block for later tests.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The main menu's jobs, from the launcher's own scenes.
/// </summary>
public class MenuJobTests {
    /// <summary>
    /// The subscription comes before LoadScene so the first scene is recorded too, which is why the
    /// campaign test expects MainMenu as the list's first entry.
    /// </summary>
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

            // No steps follow this click, so the quit request must be set during the click itself.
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
    public void APitOfFameSeasonShowsWhatItsDataFileGives() {
        using (var world = new TestWorld()) {
            var resources = System.IO.Path.Combine(world.dataPath, "Resources");
            Directory.CreateDirectory(System.IO.Path.Combine(resources, "PitOfInfamy"));
            // Seven seasons in all, each with three boards: the first season has one score in its
            // second board, and six empty seasons follow it.
            var empty = "{ \"boards\": [ { \"scores\": [] }, { \"scores\": [] }, { \"scores\": [] } ] }";
            var first = "{ \"boards\": [ { \"scores\": [] }, { \"scores\": [ { \"name\": \"Tester\", \"time\": 12345, \"place\": 1 } ] }, { \"scores\": [] } ] }";
            File.WriteAllText(System.IO.Path.Combine(resources, "PitOfInfamy", "Seasons.txt"),
                "{ \"seasons\": [ " + first + string.Concat(Enumerable.Repeat(", " + empty, 6)) + " ] }");
            // Points resource lookup at this world's folder so that load reads the file just
            // written, then replaces the static leaderboards, which still hold whatever was loaded
            // before.
            EngineHost.Reset(world.dataPath, resources);
            PitOfInfamyData.leaderboards = PitOfInfamyData.load();
            try {
                startMainMenu();
                TestWorld.Click(1661, 583);

                var drawn = EngineHost.LastRepaint.Select(record => record.what).ToList();
                Assert.Contains("Tester", drawn);
                // The score's time of 12345 is expected to be drawn as 12.345, and its place 1 as
                // a single place1 record.
                Assert.Contains("12.345", drawn);
                Assert.Single(drawn, what => what == "place1");
            } finally {
                EngineHost.Reset(world.dataPath, null);
                PitOfInfamyData.leaderboards = PitOfInfamyData.load();
            }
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
