using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The level editor and workshop jobs, run through the launcher's builders and input scripts.
public class EditorJobTests : System.IDisposable {
    // Pick the character (left panel) and place it on the grid; pick a platform, place it under
    // the same point; a right click stops painting and deselects.
    const string PlaceCharacterAndPlatform =
        "5 click 83 212\n8 move 960 600\n10 click 960 600\n" +
        "15 click 83 414\n18 move 960 600\n20 click 960 600\n25 rclick 960 600\n";

    public EditorJobTests() { resetStatics(); }

    public void Dispose() { resetStatics(); }

    // The game's statics that outlive a world, as at the game's start.
    static void resetStatics() {
        Accounts.current = null;
        Game.startedFrom = StartedFrom.DEFAULT;
        Game.loadCustomLevelPath = string.Empty;
        Workshop.active = false;
        Workshop.levelEditorLoadSignal = string.Empty;
        typeof(LevelEditor).GetField("levelDirPath", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, string.Empty);
        Scenes.RegisterAll();
    }

    // Loads the scene and runs the input script (launcher format) for the given frames.
    static void run(TestWorld world, string scene, string script, int frames) {
        string file = System.IO.Path.Combine(world.dataPath, "input.txt");
        File.WriteAllText(file, script);
        InputScript input = InputScript.Load(file);
        SceneManager.LoadScene(scene);
        for (int frame = 1; frame <= frames; frame++) {
            input.Feed(frame);
            EngineHost.Step();
        }
    }

    static string ugc(TestWorld world, string file) {
        return System.IO.Path.Combine(world.dataPath, "UGC", "Level_1", file);
    }

    [Fact]
    public void EditorSaveWritesTheLevelThatLoadsBack() {
        using (var world = new TestWorld()) {
            // Esc opens the quit dialog: Save.
            run(world, "LevelEditor", PlaceCharacterAndPlatform + "30 key Escape\n35 click 802 630\n", 40);

            Assert.True(File.Exists(ugc(world, "Preview.jpg")));
            var data = LevelEditor.loadLevelData(ugc(world, "Content/Level.sap"));
            Assert.Equal("Dummy", data.levelName);
            Assert.Equal(new[] { "ED_Character", "ED_PlatformAllEdges" }, data.edObjectsData.ConvertAll(o => o.prefab).ToArray());
            Assert.Equal("ED_Character0", data.edObjectsData[0].name);
            Assert.Equal(0, LevelEditor.getIntProperty(data.edObjectsData[1], "Visibility").value);
        }
    }

    [Fact]
    public void TestPlayBuildsTheLevelInTheGameScene() {
        using (var world = new TestWorld()) {
            run(world, "LevelEditor", PlaceCharacterAndPlatform + "30 click 313 75\n", 40);

            Assert.Equal("Game", SceneManager.GetActiveScene().name);
            Assert.Equal(StartedFrom.LEVEL_EDITOR, Game.startedFrom);
            Assert.Equal(198, Game.currentLevel);
            var platform = GameObject.Find("ED_PlatformAllEdges1");
            Assert.NotNull(platform);
            Assert.Equal("Level", platform.transform.parent.name);
            Assert.NotNull(platform.GetComponent<BoxCollider>());
            Assert.NotNull(GameObject.Find("Character(Clone)"));
        }
    }

    // A dart gun (Traps group, scrolled to) on the platform behind the character; test-play and
    // click to run, then hold no action.
    const string DartGunBehindTheCharacter =
        "30 move 200 500\n31 wheel -15\n34 click 164 652\n36 move 960 585\n38 click 960 585\n40 rclick 1700 950\n" +
        "42 move 200 500\n43 wheel 30\n45 click 313 75\n60 click 947 581\n70 click 947 581\n";

    [Fact]
    public void ADartBeforeTheFirstActionKillsAndFailsTheLevel() {
        using (var world = new TestWorld()) {
            run(world, "LevelEditor", PlaceCharacterAndPlatform + DartGunBehindTheCharacter, 280);

            Assert.Equal(GameManager.GameplayState.FAIL_LEVEL, Object.FindObjectOfType<GameManager>().gameplayState);
            Assert.Equal(Accounts.KILLED_BY_DART, Accounts.current.killedBy);
        }
    }

    // MainMenu -> Workshop -> Your levels -> Create new level; in the editor place the character,
    // Save and exit; back in the workshop's Your levels, publish the level.
    const string CreateAndPublish =
        "20 click 1661 360\n30 click 526 163\n40 click 444 557\n" +
        "50 click 83 212\n53 move 960 600\n55 click 960 600\n60 key Escape\n62 key Escape\n65 click 1118 630\n" +
        "200 click 1661 360\n210 click 526 163\n220 click 883 916\n";

    [Fact]
    public void PublishCreatesTheWorkshopItem() {
        using (var world = new TestWorld()) {
            run(world, "MainMenu", CreateAndPublish, 260);

            string item = System.IO.Path.Combine(world.dataPath, "steam", "workshop", "1");
            Assert.True(File.Exists(System.IO.Path.Combine(item, "content", "Level.sap")));
            Assert.Contains("\"title\": \"Dummy\"", File.ReadAllText(System.IO.Path.Combine(item, "item.json")));
            Assert.True(File.Exists(ugc(world, "Id.bin")));
        }
    }

    [Fact]
    public void PlayingASubscribedLevelLoadsItInTheGameScene() {
        using (var world = new TestWorld()) {
            // Its owner is subscribed to the published level: Workshop levels tab -> Play level.
            run(world, "MainMenu", CreateAndPublish + "300 click 242 163\n320 click 1168 916\n", 420);

            Assert.Equal("Game", SceneManager.GetActiveScene().name);
            Assert.Equal(StartedFrom.WORKSHOP, Game.startedFrom);
            Assert.Equal(198, Game.currentLevel);
            Assert.NotNull(GameObject.Find("Character(Clone)"));
        }
    }
}
