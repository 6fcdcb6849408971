/*
 * These tests drive the game's static replay, speedrun, config and leaderboard code inside a fresh
 * TestWorld each, so no state carries from one test to the next. Replays are recorded, packaged
 * and unpacked again. Hand-built headers check that bad replays come back as null. finishZoneRun
 * plays whole zone runs to check records per mutator. Leaderboard submissions and refreshes only
 * finish while the test keeps stepping the engine and the backend.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules the jobs rest on: the replay format, the account save and the speedrun splits.
/// </summary>
public class RulesTests {
    /// <summary>
    /// An empty component that the speedrun and leaderboard calls take as their host behaviour.
    /// </summary>
    class Runner : MonoBehaviour { }

    [Fact]
    public void AReplaySurvivesPackagingWithFramesEventsAndShots() {
        using (new TestWorld()) {
            Replay.startRecording(0.5f);
            for (var i = 0; i < 70; i++) {
                Replay.record(new Vector3(i, 1, 2), 90, -10, 1);
            }
            Replay.reportEvent(ReplayEvent.FIRE1);
            Replay.attachProjectileDataToLastEvent(new Vector3(0, 1, 25));
            Replay.reportEvent(ReplayEvent.ON_LAND, 1);

            var session = Replay.unpackReplay(Replay.packageReplay());

            Assert.Equal(0.5f, session.waitTime);
            Assert.Equal(70, session.frameCount);
            // With frame i recorded at x = i, the assertion expects frames in blocks of 60: block
            // 1, index 5 holds frame 65.
            Assert.Equal(new Vector3(65, 1, 2), session.frames[1][5].position);
            Assert.Equal(90f, session.frames[1][5].rotationX);
            Assert.Equal(2, session.eventCount);
            Assert.Equal((int)ReplayEvent.ON_LAND, session.events[0][1].type);
            Assert.Equal(1, session.events[0][1].data);
            Assert.Equal(1, session.projectileDataCount);
            // The FIRE1 event's data field is used as the index into projectileData block 0.
            Assert.Equal(new Vector3(0, 1, 25), session.projectileData[0][session.events[0][0].data]);
        }
    }

    [Theory]
    [InlineData(3, 0)]          // unknown version
    [InlineData(2, 1000)]       // more frames than the bytes hold
    public void ABadReplayIsRejected(int version, int frameCount) {
        using (new TestWorld()) {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            // Header order as written here: version, wait time, frame count, then two more zero
            // ints.
            writer.Write(version);
            writer.Write(0.5f);
            writer.Write(frameCount);
            writer.Write(0);
            writer.Write(0);
            // A bad header yields null rather than an exception.
            Assert.Null(Replay.unpackReplay(stream.ToArray()));
        }
    }

    /// <summary>
    /// resetProgress starts a new run each call, and each level adds a third of seconds, so a
    /// three-level zone totals seconds.
    /// </summary>
    static void finishZoneRun(MonoBehaviour behaviour, int mutator, float seconds) {
        Speedrun.settings = new Speedrun.SpeedrunSettings { zone = 8, mutator = mutator };
        Speedrun.resetProgress();
        foreach (var level in LevelSelector.levelMapping[8]) {
            Game.currentLevel = level;
            Speedrun.progress.overallTime += seconds / 3;
            Speedrun.processLevelComplete(behaviour);
        }
    }

    [Fact]
    public void ASlowerRunKeepsTheBestAndAMutatorKeepsItsOwnRecord() {
        using (new TestWorld()) {
            Scenes.RegisterAll();
            Game.commonInit();
            var behaviour = new GameObject("runner").AddComponent<Runner>();

            finishZoneRun(behaviour, 0, 30f);
            finishZoneRun(behaviour, 0, 40f);
            finishZoneRun(behaviour, 2, 50f);

            // getSpeedrunData reads the record of the current settings' mutator, so setting it
            // chooses the record.
            Speedrun.settings.mutator = 0;
            var plain = Speedrun.getSpeedrunData();
            // Scores are in milliseconds: 30 s best stays 30000, the 40 s run only becomes
            // lastScore, and the mutator-2 run counts toward neither.
            Assert.Equal(30000, plain.score);
            Assert.Equal(40000, plain.lastScore);
            Assert.Equal(2, plain.timesFinished);
            Speedrun.settings.mutator = 2;
            Assert.Equal(50000, Speedrun.getSpeedrunData().score);
        }
    }
    [Fact]
    public void TheConfigFileTakesQuotedValuesAndRejectsALineWithoutAColon() {
        using (new TestWorld()) {
            // Spaces in keys are dropped, so "target FrameRate" becomes targetFrameRate; the blank
            // line is skipped and the later name overwrites the earlier.
            var config = DebugHud.parseYaml("decalsDisabled: \"true\"\n\ntarget FrameRate: \"144\"\nname: \"a\\nb\"\nname: \"c\"\n");
            Assert.Equal("true", config["decalsDisabled"]);
            Assert.Equal("144", config["targetFrameRate"]);
            Assert.Equal("c", config["name"]);

            // A line without a colon, here a comment line, makes the whole parse null.
            Assert.Null(DebugHud.parseYaml("# a comment\ndecalsDisabled: \"true\"\n"));
            // The raw newline splits the quoted value, leaving a second line with no colon.
            Assert.Null(DebugHud.parseYaml("name: \"two\nlines\"\n"));
        }
    }
    [Fact]
    public void ALevelTimeUnderHalfASecondIsNotUploadedAndAMutatorHasItsOwnBoard() {
        using (new TestWorld()) {
            Scenes.RegisterAll();
            Game.commonInit();
            var behaviour = new GameObject("runner").AddComponent<Runner>();
            // Times are in milliseconds, so 400 on level 61 falls under half a second and is never
            // uploaded.
            LeaderboardsBackend.submitLevelScore(61, "Player", 400, 0, behaviour, null, null);
            LeaderboardsBackend.submitLevelScore(66, "Player", 600, 0, behaviour, null, null);
            LeaderboardsBackend.submitLevelScore(66, "Player", 700, 2, behaviour, null, null);
            // Submissions only complete while the engine and backend are pumped.
            for (var i = 0; i < 30; i++) {
                EngineHost.Step();
                LeaderboardsBackend.updateGeneric();
            }
            LeaderboardsBackend.refreshLevel(61, 0, behaviour);
            LeaderboardsBackend.refreshLevel(66, 0, behaviour);
            LeaderboardsBackend.refreshLevel(66, 2, behaviour);
            for (var i = 0; i < 30; i++) {
                EngineHost.Step();
                LeaderboardsBackend.updateGeneric();
            }

            var global = (int)LeaderboardType.GLOBAL;
            // No entries on 61, while level 66 keeps separate boards for mutators 0 and 2.
            Assert.Equal(0, LeaderboardsBackend.leaderboardForLevel(61, 0).leaderboards[global].count);
            Assert.Equal(600, LeaderboardsBackend.leaderboardForLevel(66, 0).leaderboards[global].scores[0].time);
            Assert.Equal(700, LeaderboardsBackend.leaderboardForLevel(66, 2).leaderboards[global].scores[0].time);
        }
    }
}
