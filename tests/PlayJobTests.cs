using Rewired;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The play jobs, through the launcher's scene and prefab builders and the game's own code: the
/// level selector starts a level, a level is run to its exit, endless mode and a speedrun start.
/// </summary>
public class PlayJobTests {
    const int ACTION_FORWARD = 1;
    const int ACTION_ACCEPT = 24;

    // The Hud's run button (HudPsd.run_rect), which also gives the game focus.
    const float RUN_X = 947f;
    const float RUN_Y = 581f;

    /// <summary>
    /// A fresh world with the launcher's builders, and the game's statics that outlive a world
    /// set back to a first start.
    /// </summary>
    static TestWorld start(string scene) {
        var world = new TestWorld();
        Game.currentLevel = -1;
        Game.startedFrom = StartedFrom.DEFAULT;
        Game.inFocus = false;
        Game.shadowWorldObjects = null;
        LevelSelector.selectorEp = -1;
        LevelSelector.selectorDlc = -1;
        Scenes.RegisterAll();
        SceneManager.LoadScene(scene);
        steps(10);
        return world;
    }

    static void steps(int count) {
        for (var i = 0; i < count; i++) EngineHost.Step();
    }

    static GameManager player() {
        return Object.FindObjectOfType<GameManager>();
    }

    /// <summary>Clicks the run button, waits idle frames, then holds forward for the given frames.</summary>
    static void run(int frames, int idleFrames = 0) {
        TestWorld.Click(RUN_X, RUN_Y);
        steps(idleFrames);
        ReInput.SetAction(ACTION_FORWARD, 1f);
        steps(frames);
        ReInput.SetAction(ACTION_FORWARD, 0f);
        EngineHost.Step();
    }

    [Fact]
    public void TheLevelSelectorPlaysTheSelectedLevel() {
        using (start("LevelSelector")) {
            TestWorld.Click(960f, 540f);
            steps(150);  // the first visit's elevator ride
            ReInput.SetAction(ACTION_ACCEPT, 1f);
            steps(2);
            ReInput.SetAction(ACTION_ACCEPT, 0f);
            steps(150);

            Assert.Equal("Game", SceneManager.GetActiveScene().name);
            Assert.Equal(61, Game.currentLevel);
            Assert.Equal(GameManager.GameplayState.START_LEVEL_AIM, player().gameplayState);
        }
    }

    [Fact]
    public void TheBeersCheckerOfAnExtendedPlaySelectorCountsOnlyTheFloorsBeers() {
        using (start("MainMenu")) {
            Accounts.current.levels[LevelSelector.epLevels[0][0]].tauntFound = true;
            TestWorld.Click(1661f, 100f);  // Single player
            TestWorld.Click(1210f, 395f);  // Extended play 1
            steps(40);
            try {
                TestWorld.Click(300f, 50f);  // Mods, which shows the Beers Checker
                Assert.Contains(EngineHost.LastRepaint, drawn => drawn.what.EndsWith("Floor 1 - 9 : </color>0/91 (+Bacons)"));
            } finally {
                LevelSelector.ShowHide = false;
            }
        }
    }

    [Fact]
    public void RunningToTheExitFinishesTheLevelAndSavesTheScore() {
        using (start("Game")) {
            Assert.Equal(61, Game.currentLevel);
            Assert.Equal(GameManager.GameplayState.START_LEVEL_AIM, player().gameplayState);

            run(300, 120);  // the idle wait before moving is not scored

            Assert.Equal(GameManager.GameplayState.FINISH_LEVEL, player().gameplayState);
            var stored = Accounts.current.levels[61];
            Assert.True(stored.finished);
            Assert.InRange(stored.score, 2500, 4000);
            var saved = Accounts.useAccount(Accounts.current.name, Accounts.current.id).levels[61];
            Assert.True(saved.finished);
            Assert.Equal(stored.score, saved.score);
        }
    }

    [Fact]
    public void TakingTheBeerAndFinishingWithTheUberSkullOpensTheLevelsMutators() {
        using (start("Game")) {
            TestWorld.Click(RUN_X, RUN_Y);
            ReInput.SetAction(ACTION_FORWARD, 1f);
            ReInput.SetAction(0, 1f);  // strafe right, to the beer beside the straight line
            steps(40);
            ReInput.SetAction(0, 0f);
            steps(260);
            ReInput.SetAction(ACTION_FORWARD, 0f);
            EngineHost.Step();

            Assert.Equal(GameManager.GameplayState.FINISH_LEVEL, player().gameplayState);
            Assert.True(Accounts.current.levels[61].tauntFound);
            Assert.True(LevelSelector.canUseMutatorsOnLevel(61));
        }
    }

    [Fact]
    public void AModFlagInTheConfigFileColoursTheCrosshair() {
        using (var world = start("Game")) {
            var config = System.IO.Path.Combine(world.dataPath, "Config.yaml");
            System.IO.File.WriteAllText(config, "CrossColor2: \"true\"\n");
            ModLoader.load();  // as on first use, with this world's config
            try {
                TestWorld.Click(RUN_X, RUN_Y);
                var crosshair = EngineHost.LastRepaint.Find(drawn => drawn.what == "crosshair1");
                Assert.Equal(new Color(0f, 1f, 0f, 1f), crosshair.color);
            } finally {
                ModLoader.CrossColor2 = false;
            }
        }
    }

    [Fact]
    public void FallingIntoTheLavaKillsAndRestartPutsThePlayerBackAtTheSpawn() {
        using (start("Game")) {
            var spawn = player().transform.position;
            TestWorld.Click(RUN_X, RUN_Y);
            ReInput.SetAction(0, 1f);  // strafe right, off the floor
            steps(150);
            ReInput.SetAction(0, 0f);
            steps(60);
            Assert.Equal(GameManager.GameplayState.FAIL_LEVEL, player().gameplayState);

            ReInput.SetAction(6, 1f);
            steps(2);
            ReInput.SetAction(6, 0f);
            steps(10);
            Assert.Equal(GameManager.GameplayState.START_LEVEL_AIM, player().gameplayState);
            Assert.Equal(spawn, player().transform.position);
        }
    }

    [Fact]
    public void EndlessModeStartsOnItsSpawnPlatformAndRuns() {
        using (start("EndlessMode")) {
            Assert.Equal(199, Game.currentLevel);
            Assert.NotNull(Game.endlessModeCrusher);
            Assert.Equal(new Vector3(16f, 19f, 0f), player().transform.position);

            run(60);

            Assert.Equal(GameManager.GameplayState.IN_GAME, player().gameplayState);
            Assert.True(player().transform.position.z > 3f);
        }
    }

    [Fact]
    public void ASpeedrunGoesOnToTheNextLevelAndShowsTheSplitAgainstTheBestRun() {
        using (start("Speedrun")) {
            var first = Speedrun.getFirstLevel();
            Assert.Equal(first, Game.currentLevel);
            Assert.Equal(GameManager.GameplayState.START_LEVEL_AIM, player().gameplayState);
            Speedrun.getSpeedrunSubscores().scores.Add(2000);  // the best run's first split

            run(300);

            Assert.Equal(Speedrun.getZoneLevels(Speedrun.settings.zone)[1], Game.currentLevel);
            var split = Speedrun.progress.levelScores[0];
            Assert.InRange(split, 2500, 4000);
            var shown = "+" + ((split - 2000) / 1000f).ToString("0.000", System.Globalization.CultureInfo.InvariantCulture);
            Assert.Contains(EngineHost.LastRepaint, drawn => drawn.what == shown);
        }
    }
    [Fact]
    public void AFinishedRunIsOnTheLevelsBoard() {
        using (start("Game")) {
            run(300);
            steps(60);  // the upload, then the views download again

            var board = LeaderboardsBackend.leaderboardForLevel(61, 0).leaderboards[(int)LeaderboardType.GLOBAL];
            Assert.Equal(1, board.count);
            Assert.Equal(1, board.scores[0].place);
            Assert.Equal(Accounts.current.levels[61].score, board.scores[0].time);
        }
    }

    [Fact]
    public void TheFirstPlacesReplayPlaysTheRunBack() {
        using (start("Game")) {
            run(300);
            steps(60);
            TestWorld.Click(1564f, 337f);  // the medal of the first place on the board
            steps(10);

            Assert.Equal(GameManager.GameplayState.REPLAY, player().gameplayState);
            Assert.True(Replay.playing);
            var from = player().transform.position;
            steps(60);
            Assert.True(player().transform.position.z > from.z + 1f);
        }
    }
}
