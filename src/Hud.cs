using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System.Globalization;
using Rewired;

/// <summary>
/// The in-game HUD of the Game, Speedrun and EndlessMode scenes (timer, crosshair, overlays,
/// messages, the start / restart / pause / finish / fail / replay controls) and the shared drawing
/// helpers other screens use (leaderboards, announcements, rotated textures).
/// update() runs once a frame and draw() once per OnGUI event; both do nothing in other scenes.
/// Layout comes from HudPsd, EscapeMenuPsd and LeaderboardPsd (1920x1080 documents).
/// </summary>
public static class Hud {
    // Rewired action ids (see FPSInputController and the menus).
    const int ACTION_FIRE = 4;
    const int ACTION_RESTART = 6;
    const int ACTION_JUMP = 8;
    const int ACTION_BACK = 13;
    const int ACTION_BACK_EDITOR = 14;
    const int ACTION_ACCEPT = 24;

    // Leaderboard rows: the first row is scoreRect_area, the next ones follow the place1..3 step.
    const float ROW_STEP = 43.5f;
    const int TOP_ROWS = 7;
    const int BELOW_ROWS = 3;
    const int STATIC_ROWS = 10;

    const float ANNOUNCEMENT_TIME = 2.5f;
    const float OVERLAY_TIME = 1f;
    const float FINISHED_TIMER = 1000f;
    const string TEXT_COLOR = "#debd95";
    const float SPLIT_OFFSET_Y = -50f;

    static public bool showMenu = false;
    static public bool snapCursorSignal = false;
    static public bool winUIFinishedFadingIn = false;
    static public bool isBallerinaOverlayVisible = false;
    static public bool isHeadbangOverlayVisible = false;
    static public bool isSwimLikeFishOverlayVisible = false;

    static public float deathTimer = FINISHED_TIMER;
    static public float tauntGetTimer = FINISHED_TIMER;
    static public float portalReachedTimer = FINISHED_TIMER;
    static public float ballerinaOverlayTime = FINISHED_TIMER;
    static public float showBeerCollectedMessageTimestamp = -FINISHED_TIMER;

    /// <summary>SensorMessage.messageId of the zone the player is in, -1 when none.</summary>
    static public int sensorMessage = -1;
    /// <summary>Time (ms) of the first place on the board when the level was finished, -1 when unknown.</summary>
    static public int firstPlaceTime = -1;
    /// <summary>GameManager's code: 0..2 podium place, 3 enters the top ten, 4 moves up in it, 5 uber without a place, -1 none.</summary>
    static public int finishedPlacePrediction = -1;
    static public int showBeerCollectedMessageForSession = -1;

    static bool inited = false;
    static GameManager gameManager;
    static GameManager.GameplayState lastState = GameManager.GameplayState.EMPTY;
    static float winTimer = FINISHED_TIMER;
    static float runTimer = FINISHED_TIMER;
    static float headbangOverlayTime = FINISHED_TIMER;
    static bool headbangWasVisible = false;
    static float shownTime = 0f;
    static int finishScore = 0;
    static string announcement = "";
    static float announcementTimestamp = -FINISHED_TIMER;
    static int skullFromTier = -1;
    static float skullAnimationTimestamp = -FINISHED_TIMER;
    static string pendingScene = null;
    static List<int> bestSplits = new List<int>();

    // Leaderboard view (LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL or _FRIENDS) and the replay
    // asked for on a board, with the level and mutator to load it in when asked outside the game.
    static int selectedLeaderboard = LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL;
    static Score replayScore;
    static int replayLevel = -1;
    static int replayMutator = 0;

    static bool inGameScene() {
        return Game.isSinglePlayer() || Game.isSpeedrun() || Game.isEndless();
    }

    static void init() {
        HudPsd.init();
        EscapeMenuPsd.init();
        LeaderboardPsd.init();
        CrosshairPsd.init();
        if (inited) return;
        inited = true;
        SeumUI.init();
        GameCursor.init();
    }

    static string formatTime(float seconds) {
        return seconds.ToString("0.000", CultureInfo.InvariantCulture);
    }

    static string formatScore(int score, bool endless) {
        return endless ? score + "m" : formatTime(score / 1000f);
    }

    /// <summary>
    /// Ends every in-game overlay timer, so nothing is left fading when a scene starts.
    /// </summary>
    static public void finishInGameTimers() {
        deathTimer = FINISHED_TIMER;
        tauntGetTimer = FINISHED_TIMER;
        portalReachedTimer = FINISHED_TIMER;
        ballerinaOverlayTime = FINISHED_TIMER;
        headbangOverlayTime = FINISHED_TIMER;
        winTimer = FINISHED_TIMER;
        runTimer = FINISHED_TIMER;
        isBallerinaOverlayVisible = false;
        isHeadbangOverlayVisible = false;
        isSwimLikeFishOverlayVisible = false;
        winUIFinishedFadingIn = false;
        sensorMessage = -1;
    }

    static public void postAnnouncement(string text) {
        announcement = text;
        announcementTimestamp = Time.unscaledTime;
    }

    static public void drawAnnouncement() {
        float age = Time.unscaledTime - announcementTimestamp;
        if (age > ANNOUNCEMENT_TIME) return;
        HudPsd.init();
        float alpha = Mathf.Clamp01((ANNOUNCEMENT_TIME - age) * 2);
        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopCenter);
        HudPsd.draw_messageBackgroundHighlight(0, 0, alpha, 1, 1, 1);
        SeumUI.label(HudPsd.messageBackgroundHighlight_rect, announcement, 40, TextAnchor.MiddleCenter, TEXT_COLOR);
        SeumUI.unstashMatrix();
    }

    /// <summary>
    /// Remembers the skull tiers before and after this finish; the finish screen pops in the
    /// newly won ones.
    /// </summary>
    static public void startSkullWonAnimation(int fromTier, int toTier, bool firstFinish) {
        skullFromTier = fromTier;
        skullAnimationTimestamp = Time.time;
    }

    static public string levelNameString(int level) {
        return LevelMetadata.levels[level].name;
    }

    static public void drawLevelInfoContent(Rect rect, int level, int fontSize) {
        SeumUI.label(UnityUtils.moveRect(rect, -12, -3), levelNameString(level), fontSize, TextAnchor.MiddleCenter, "#f7af6a");
    }

    /// <summary>
    /// Draws a texture rotated (degrees) and scaled around a pivot given in pixels from the rect's
    /// top-left corner, tinted by r, g, b, a.
    /// </summary>
    static public void draw(Texture texture, Rect rect, float rotation, float scaleX, float scaleY, float pivotX, float pivotY, float r, float g, float b, float a) {
        Matrix4x4 oldMatrix = pivotMatrix(rect, rotation, scaleX, scaleY, pivotX, pivotY);
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, a);
        GUI.DrawTexture(rect, texture);
        GUI.color = oldColor;
        GUI.matrix = oldMatrix;
    }

    /// <summary>
    /// Like draw, for the part uv (0..1) of an atlas texture.
    /// </summary>
    static public void drawAtlas(Texture atlas, Rect uv, Rect rect, float rotation, float scaleX, float scaleY, float pivotX, float pivotY, float r, float g, float b, float a) {
        Matrix4x4 oldMatrix = pivotMatrix(rect, rotation, scaleX, scaleY, pivotX, pivotY);
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, a);
        GUI.DrawTextureWithTexCoords(rect, atlas, uv);
        GUI.color = oldColor;
        GUI.matrix = oldMatrix;
    }

    static Matrix4x4 pivotMatrix(Rect rect, float rotation, float scaleX, float scaleY, float pivotX, float pivotY) {
        Matrix4x4 oldMatrix = GUI.matrix;
        Vector3 pivot = new Vector3(rect.x + pivotX, rect.y + pivotY, 0);
        GUI.matrix = oldMatrix * Matrix4x4.TRS(pivot, Quaternion.Euler(0, 0, rotation), new Vector3(scaleX, scaleY, 1)) * Matrix4x4.TRS(-pivot, Quaternion.identity, Vector3.one);
        return oldMatrix;
    }

    // -----------------------------------------
    // --- Leaderboards ---
    // -----------------------------------------

    /// <summary>
    /// The level's board for the current mutator. highlightedPlace (1-based, 0 none) marks a row;
    /// showLevelName != 0 writes the level's name and floor number under the board.
    /// </summary>
    static public void drawScoresSinglePlayer(int level, int highlightedPlace, Matrix4x4 matrix, int showLevelName) {
        string levelName = "";
        string levelNumber = "";
        if (showLevelName != 0) {
            levelName = levelNameString(level);
            int zone = LevelSelector.zoneForLevel(level);
            int slot = LevelSelector.slotForLevel(level);
            if (zone >= 0 && slot >= 0) {
                levelNumber = (zone + 1) + "-" + (slot + 1);
            }
        }
        drawScores(LeaderboardsBackend.leaderboardForLevel(level, LevelSelector.currentLevelMutator), levelName, levelNumber, level, LevelSelector.currentLevelMutator, false, matrix, highlightedPlace);
    }

    /// <summary>
    /// A live board with world / friends tabs. The top ten rows, then the player's neighbourhood
    /// below the line. A medal on places 1..3 with a replay attached downloads and plays that
    /// replay: in the game scenes at once, elsewhere by loading level <paramref name="level"/>
    /// with <paramref name="mutator"/> in the REPLAY state. Endless scores are metres, others ms.
    /// </summary>
    static public void drawScores(LeaderboardCollection collection, string levelName, string levelNumber, int level, int mutator, bool endless, Matrix4x4 matrix, int highlightedPlace) {
        LeaderboardPsd.init();
        loadPendingReplayScene();

        SeumUI.stashAndReplaceMatrix(matrix);
        LeaderboardPsd.draw_leftWing(0, 0, 1, 1, 1, 1);
        LeaderboardPsd.draw_rightWing(0, 0, 1, 1, 1, 1);
        LeaderboardPsd.draw_background(0, 0, 1, 1, 1, 1);
        LeaderboardPsd.draw_head(0, 0, 1, 1, 1, 1);

        if (selectedLeaderboard == LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL) {
            LeaderboardPsd.draw_topWorldSelected(0, 0, 1, 1, 1, 1);
        } else {
            bool hover = LeaderboardPsd.topWorldHover_rect.Contains(GameCursor.position);
            if (!hover) LeaderboardPsd.draw_topWorld(0, 0, 1, 1, 1, 1);
            if (LeaderboardPsd.button_topWorldHover(0, 0, hover ? 1 : 0, 1, 1, 1)) {
                selectedLeaderboard = LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL;
            }
        }
        if (selectedLeaderboard == LeaderboardsBackend.LEADERBOARDS_TYPE_FRIENDS) {
            LeaderboardPsd.draw_topFriendsSelected(0, 0, 1, 1, 1, 1);
        } else {
            bool hover = LeaderboardPsd.topFriendsHover_rect.Contains(GameCursor.position);
            if (!hover) LeaderboardPsd.draw_topFriends(0, 0, 1, 1, 1, 1);
            if (LeaderboardPsd.button_topFriendsHover(0, 0, hover ? 1 : 0, 1, 1, 1)) {
                selectedLeaderboard = LeaderboardsBackend.LEADERBOARDS_TYPE_FRIENDS;
            }
        }

        bool friends = selectedLeaderboard == LeaderboardsBackend.LEADERBOARDS_TYPE_FRIENDS;
        Leaderboard board = collection.leaderboards[selectedLeaderboard];
        int shown = Mathf.Min(board.count, TOP_ROWS);
        bool anyReplay = false;
        for (int i = 0; i < shown; i++) {
            Score score = board.scores[i];
            int place = friends ? i + 1 : score.place;
            drawScoreRow(i, place, score, endless, place == highlightedPlace);
            if (i < 3 && score.replayUGC != Score.invalidReplayUGC) {
                anyReplay = true;
                if (replayButton(i, score)) {
                    requestReplay(score, level, mutator);
                }
            } else if (i < 3) {
                drawPlace(i);
            }
        }

        // Below the line: the player's neighbourhood, when the top rows don't show the player.
        Leaderboard below = board;
        int from = 0;
        int last = -1;
        if (friends) {
            for (int j = TOP_ROWS; j < board.count; j++) {
                if (LeaderboardsBackend.isScoreCurrentUser(board.scores[j])) {
                    last = j;
                    from = Mathf.Max(TOP_ROWS, j - BELOW_ROWS + 1);
                }
            }
        } else {
            below = collection.leaderboards[LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL_AROUND];
            last = below.count - 1;
            from = Mathf.Max(0, last - BELOW_ROWS + 1);
            while (from <= last && below.scores[from].place <= shown) {
                from++;
            }
        }
        if (from <= last) {
            LeaderboardPsd.draw_lameBelow(0, 0, 1, 1, 1, 1);
            for (int j = from; j <= last; j++) {
                Score score = below.scores[j];
                int place = friends ? j + 1 : score.place;
                drawScoreRow(TOP_ROWS + 1 + j - from, place, score, endless, place == highlightedPlace);
            }
        }

        SeumUI.label(LeaderboardPsd.levelName_area_rect, levelName, 22, TextAnchor.MiddleCenter, TEXT_COLOR);
        SeumUI.label(LeaderboardPsd.levelNumber_area_rect, levelNumber, 22, TextAnchor.MiddleCenter, TEXT_COLOR);
        if (anyReplay) {
            LeaderboardPsd.draw_replayHint(0, 0, 1, 1, 1, 1);
        }
        SeumUI.unstashMatrix();
    }

    /// <summary>
    /// A fixed past board (Pit of Fame) under a title, without tabs or replays.
    /// </summary>
    static public void drawScoresStatic(Leaderboard leaderboard, string title, bool endless, Matrix4x4 matrix) {
        LeaderboardPsd.init();
        SeumUI.stashAndReplaceMatrix(matrix);
        LeaderboardPsd.draw_leftWing(0, 0, 1, 1, 1, 1);
        LeaderboardPsd.draw_rightWing(0, 0, 1, 1, 1, 1);
        LeaderboardPsd.draw_background(0, 0, 1, 1, 1, 1);
        LeaderboardPsd.draw_head(0, 0, 1, 1, 1, 1);
        LeaderboardPsd.draw_leaderboardTitle(0, 0, 1, 1, 1, 1);
        SeumUI.label(LeaderboardPsd.leaderboardTitle_rect, title, 30, TextAnchor.MiddleCenter, TEXT_COLOR);
        int shown = Mathf.Min(leaderboard.count, STATIC_ROWS);
        for (int i = 0; i < shown; i++) {
            Score score = leaderboard.scores[i];
            drawScoreRow(i, score.place > 0 ? score.place : i + 1, score, endless, false);
            if (i < 3) drawPlace(i);
        }
        SeumUI.unstashMatrix();
    }

    static void drawScoreRow(int row, int place, Score score, bool endless, bool highlighted) {
        float offsetY = row * ROW_STEP;
        if (LeaderboardsBackend.isScoreCurrentUser(score)) {
            LeaderboardPsd.draw_scoreHighlight(0, offsetY, 1, 1, 1, 1);
        }
        if (highlighted) {
            LeaderboardPsd.draw_playSelectedHighlight(0, offsetY, 1, 1, 1, 1);
        }
        if (row >= 3) {
            SeumUI.label(UnityUtils.moveRect(LeaderboardPsd.scoreNumber_area_rect, 0, offsetY), place.ToString(), 22, TextAnchor.MiddleCenter, TEXT_COLOR);
        }
        SeumUI.label(UnityUtils.moveRect(LeaderboardPsd.scoreName_area_rect, 0, offsetY), score.name, 22, TextAnchor.MiddleLeft, TEXT_COLOR);
        SeumUI.label(UnityUtils.moveRect(LeaderboardPsd.scoreTime_area_rect, 0, offsetY), formatScore(score.time, endless), 22, TextAnchor.MiddleRight, TEXT_COLOR);
        if (score.hardcore) {
            LeaderboardPsd.draw_hardcore(0, offsetY, 1, 1, 1, 1);
        }
    }

    static void drawPlace(int row) {
        if (row == 0) LeaderboardPsd.draw_place1(0, 0, 1, 1, 1, 1);
        if (row == 1) LeaderboardPsd.draw_place2(0, 0, 1, 1, 1, 1);
        if (row == 2) LeaderboardPsd.draw_place3(0, 0, 1, 1, 1, 1);
    }

    /// <summary>
    /// The medal of a podium row that has a replay: a play mark on the row, a highlight while the
    /// cursor is over it, and true when the medal is clicked.
    /// </summary>
    static bool replayButton(int row, Score score) {
        float offsetY = row * ROW_STEP;
        LeaderboardPsd.draw_playSymbol(0, offsetY, 1, 1, 1, 1);
        if (score == replayScore) {
            LeaderboardPsd.draw_playSelectedHighlight(0, offsetY, 1, 1, 1, 1);
        } else if (UnityUtils.moveRect(LeaderboardPsd.scoreRect_area_rect, 0, offsetY).Contains(GameCursor.position)) {
            LeaderboardPsd.draw_playHighlight(0, offsetY, 1, 1, 1, 1);
        }
        if (row == 0) return LeaderboardPsd.button_place1(0, 0, 1, 1, 1, 1);
        if (row == 1) return LeaderboardPsd.button_place2(0, 0, 1, 1, 1, 1);
        return LeaderboardPsd.button_place3(0, 0, 1, 1, 1, 1);
    }

    // -----------------------------------------
    // --- Replays ---
    // -----------------------------------------

    /// <summary>
    /// Asks for the score's replay. In a game scene the player goes to REPLAY at once and waits
    /// there (see updateReplay); elsewhere the level is loaded once the replay has arrived.
    /// </summary>
    static void requestReplay(Score score, int level, int mutator) {
        replayScore = score;
        replayLevel = level;
        replayMutator = mutator;
        LeaderboardsBackend.downloadReplay(score);
        if (inGameScene() && gameManager != null) {
            showMenu = false;
            if (gameManager.gameplayState != GameManager.GameplayState.REPLAY) {
                gameManager.changeStateNextFrame(GameManager.GameplayState.REPLAY);
            }
        }
    }

    static void loadPendingReplayScene() {
        if (replayScore == null || replayScore.replaySession == null || inGameScene()) return;
        Replay.replay = replayScore.replaySession;
        replayScore = null;
        GameManager.wakeUpState = GameManager.GameplayState.REPLAY;
        Game.startedFrom = StartedFrom.DEFAULT;
        LevelSelector.currentLevelMutator = replayMutator;
        Accounts.current.lastLevel = replayLevel;
        SceneManager.LoadScene("Game");
    }

    /// <summary>
    /// In REPLAY: while an asked-for replay is downloading, Replay.replay is null and the player
    /// waits at the spawn; once it has arrived it becomes Replay.replay and plays from the start.
    /// A replay set before the scene loaded (or the own run) starts playing too.
    /// </summary>
    static void updateReplay(GameManager gm) {
        if (gm.gameplayState != GameManager.GameplayState.REPLAY) return;
        if (replayScore != null) {
            if (replayScore.replaySession != null) {
                Replay.replay = replayScore.replaySession;
                replayScore = null;
                Replay.playFromStart();
            } else if (Replay.replay != null) {
                Replay.stopPlayback();
                Replay.replay = null;
            }
        } else if (Replay.replay != null && !Replay.playing) {
            Replay.playFromStart();
        }
    }

    // -----------------------------------------
    // --- Game flow ---
    // -----------------------------------------

    static void startRun(GameManager gm) {
        if (Game.startedFrom == StartedFrom.WORKSHOP || Game.startedFrom == StartedFrom.DEFAULT) {
            Game.getCurrentLevelData().timesStarted++;
        }
        gm.changeStateNextFrame(GameManager.GameplayState.IN_GAME);
    }

    /// <summary>
    /// Back to START_LEVEL_AIM, which restarts the level. In a speedrun the time played so far
    /// counts, unless the run is still on its first level without the beer: then it starts over.
    /// After a finished speedrun a new run starts from the first level.
    /// </summary>
    static void restart(GameManager gm) {
        showMenu = false;
        winUIFinishedFadingIn = false;
        replayScore = null;
        if (Game.isSpeedrun()) {
            if (gm.gameplayState == GameManager.GameplayState.SPEEDRUN_DONE) {
                Speedrun.resetProgress();
                Game.startLevel(Speedrun.getFirstLevel());
                return;
            }
            if (Speedrun.isOnFirstLevelAndHasntCollectedBeer()) {
                Speedrun.resetProgress();
            } else if (gm.gameplayState == GameManager.GameplayState.IN_GAME) {
                Speedrun.progress.overallTime = gm.calculateCurrentSpeedrunTime();
            }
        }
        if (gm.gameplayState == GameManager.GameplayState.IN_GAME && (Game.startedFrom == StartedFrom.WORKSHOP || Game.startedFrom == StartedFrom.DEFAULT)) {
            Game.getCurrentLevelData().timesReset++;
        }
        gm.changeStateNextFrame(GameManager.GameplayState.START_LEVEL_AIM);
    }

    /// <summary>
    /// The campaign level step slots away on the same floor, -1 when there is none (boss and
    /// special slots, the last floor, other modes).
    /// </summary>
    static int neighbourLevel(int step) {
        if (!Game.isSinglePlayer() || Game.startedFrom != StartedFrom.DEFAULT) return -1;
        int level = Game.currentLevel;
        int current = LevelSelector.slotForLevel(level);
        int slot = current + step;
        int[] floor = null;
        if (LevelSelector.selectorEp != -1) {
            floor = LevelSelector.epLevels[LevelSelector.selectorEp];
        } else {
            int zone = LevelSelector.zoneForLevel(level);
            if (zone < 0) return -1;
            if (LevelSelector.selectorDlc != -1) {
                if (zone >= LevelSelector.dlcLevels[LevelSelector.selectorDlc].Length) return -1;
                floor = LevelSelector.dlcLevels[LevelSelector.selectorDlc][zone];
            } else if (zone < LevelSelector.levelMapping.Length - 1) {
                floor = LevelSelector.levelMapping[zone];
            }
        }
        if (floor == null || current < 0 || current >= floor.Length || floor[current] != level || slot < 0 || slot > 8 || slot >= floor.Length) return -1;
        return floor[slot];
    }

    static void goToLevel(int level) {
        showMenu = false;
        winUIFinishedFadingIn = false;
        Game.startLevel(level);
    }

    /// <summary>
    /// Leaves the level after an outro: the level editor for its test runs, the map for the
    /// campaign, the main menu otherwise or when asked.
    /// </summary>
    static void leave(bool toMainMenu) {
        showMenu = false;
        if (toMainMenu) {
            pendingScene = "MainMenu";
        } else if (Game.startedFrom == StartedFrom.LEVEL_EDITOR) {
            pendingScene = "LevelEditor";
        } else if (Game.isSinglePlayer() && Game.startedFrom == StartedFrom.DEFAULT) {
            pendingScene = "LevelSelector";
        } else {
            pendingScene = "MainMenu";
        }
        LevelTransition.startOutro(true);
    }

    /// <summary>
    /// Once a frame in the game scenes (the lead calls it from Game.Update): timers, the cursor,
    /// Options, and the Rewired controls: back (13, 14 in the editor) toggles the pause menu;
    /// in START_LEVEL_AIM fire (4) or jump (8) starts the run; restart (6) restarts from any
    /// state but START_LEVEL_AIM; accept (24) goes to the next level on the finish screen.
    /// </summary>
    static public void update() {
        if (!inGameScene()) return;
        init();
        SeumUI.update();
        GameCursor.performUpdate();

        deathTimer += Time.deltaTime;
        tauntGetTimer += Time.deltaTime;
        portalReachedTimer += Time.deltaTime;
        ballerinaOverlayTime += Time.deltaTime;
        headbangOverlayTime += Time.deltaTime;
        winTimer += Time.deltaTime;
        runTimer += Time.deltaTime;
        if (isHeadbangOverlayVisible && !headbangWasVisible) headbangOverlayTime = 0;
        if (ballerinaOverlayTime > OVERLAY_TIME) isBallerinaOverlayVisible = false;
        if (headbangOverlayTime > OVERLAY_TIME) isHeadbangOverlayVisible = false;
        headbangWasVisible = isHeadbangOverlayVisible;

        if (pendingScene != null && LevelTransition.transitionEnded()) {
            string scene = pendingScene;
            pendingScene = null;
            SceneManager.LoadScene(scene);
            return;
        }

        GameManager gm = Object.FindObjectOfType<GameManager>();
        if (gm != gameManager) lastState = GameManager.GameplayState.EMPTY;
        gameManager = gm;
        if (gm == null) return;
        GameManager.GameplayState state = gm.gameplayState;

        if (state != lastState) {
            if (state == GameManager.GameplayState.IN_GAME) {
                runTimer = 0;
                firstPlaceTime = -1;
                finishedPlacePrediction = -1;
                skullAnimationTimestamp = -FINISHED_TIMER;
            }
            if (state == GameManager.GameplayState.START_LEVEL_AIM) {
                sensorMessage = -1;
                shownTime = 0;
            }
            lastState = state;
        }
        // Set by GameManager when the finish or fail screen comes up: its UI fades in from now.
        if (snapCursorSignal) {
            winTimer = 0;
            snapCursorSignal = false;
        }
        if (state != GameManager.GameplayState.FINISH_LEVEL) {
            winUIFinishedFadingIn = false;
        } else if (winTimer >= OVERLAY_TIME) {
            winUIFinishedFadingIn = true;
        }

        if (state == GameManager.GameplayState.IN_GAME) {
            if (Game.isEndless()) {
                shownTime = gm.transform.position.z;
            } else {
                shownTime = gm.captureLevelSpawnTime ? 0 : gm.calculateCurrentLevelTime();
                if (Game.isSpeedrun()) shownTime += Speedrun.progress.overallTime;
            }
        } else if (state == GameManager.GameplayState.FINISH_LEVEL) {
            finishScore = Game.startedFrom == StartedFrom.LEVEL_EDITOR ? GameManager.LEVEL_EDITOR_TESTING_SCORE : Game.getCurrentLevelData().lastScore;
            shownTime = finishScore / 1000f;
        } else if (Game.isSpeedrun()) {
            shownTime = Speedrun.progress.overallTime;
        }
        // The best run's splits, taken before this run's first split, as the run's end may
        // replace them with its own.
        if (Game.isSpeedrun() && speedrunSplits()[0] == -1) {
            bestSplits = new List<int>(Speedrun.getSpeedrunSubscores().scores);
        }

        updateReplay(gm);

        if (Options.active) {
            Options.update();
            return;
        }

        Player player = ReInput.players.GetPlayer(0);
        if (Application.isEditor ? player.GetButtonDown(ACTION_BACK_EDITOR) : player.GetButtonDown(ACTION_BACK)) {
            showMenu = !showMenu;
            return;
        }
        if (showMenu || pendingScene != null) return;

        if (state == GameManager.GameplayState.START_LEVEL_AIM) {
            if (player.GetButtonDown(ACTION_FIRE) || player.GetButtonDown(ACTION_JUMP)) {
                startRun(gm);
            }
        } else if (player.GetButtonDown(ACTION_RESTART)) {
            restart(gm);
        } else if (state == GameManager.GameplayState.FINISH_LEVEL && player.GetButtonDown(ACTION_ACCEPT) && neighbourLevel(1) != -1) {
            goToLevel(neighbourLevel(1));
        }
    }

    /// <summary>
    /// Once per OnGUI event in the game scenes (the lead calls it from Game.OnGUI): the HUD of the
    /// current state, the pause menu, Options, subtitles, announcement, cursor and transitions.
    /// </summary>
    static public void draw() {
        if (!inGameScene()) return;
        init();
        SeumUI.recalculateMatrices();

        GameManager gm = gameManager;
        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
        if (Options.active) {
            Options.draw();
        } else if (gm != null) {
            drawInGame(gm);
        }
        OneLiners.drawSubtitles();
        drawAnnouncement();
        GameCursor.draw();
        SeumUI.unstashMatrix();

        LevelTransition.draw();
        SimpleTransition.draw();
    }

    static void drawInGame(GameManager gm) {
        GameManager.GameplayState state = gm.gameplayState;

        // Full-screen layers.
        SeumUI.stashAndReplaceMatrix(SeumUI.stretch);
        if (state == GameManager.GameplayState.FAIL_LEVEL) {
            HudPsd.draw_deathSplatter(0, 0, Mathf.Clamp01(deathTimer * 4), 1, 1, 1);
            HudPsd.draw_deathOverlay(0, 0, Mathf.Clamp01(deathTimer * 2), 1, 1, 1);
        }
        if (state == GameManager.GameplayState.FINISH_LEVEL) {
            float alpha = Mathf.Clamp01(winTimer / OVERLAY_TIME);
            if (finishScore <= LevelMetadata.levels[Game.currentLevel].normalTime) {
                HudPsd.draw_winLayer(0, 0, alpha, 1, 1, 1);
            } else {
                HudPsd.draw_tooSlowLayer(0, 0, alpha, 1, 1, 1);
                HudPsd.draw_tooSlowOverlay(0, 0, alpha, 1, 1, 1);
            }
        }
        if (portalReachedTimer < OVERLAY_TIME) {
            HudPsd.draw_portalOverlay(0, 0, 1 - portalReachedTimer / OVERLAY_TIME, 1, 1, 1);
        }
        if (tauntGetTimer < OVERLAY_TIME) {
            SeumUI.fullscreenQuad(new Color(1, 0.8f, 0.3f, 0.4f * (1 - tauntGetTimer / OVERLAY_TIME)));
        }
        if (isBallerinaOverlayVisible) {
            SeumUI.fullscreenQuad(new Color(1, 0.4f, 0.8f, 0.3f * (1 - ballerinaOverlayTime / OVERLAY_TIME)));
        }
        if (isHeadbangOverlayVisible) {
            SeumUI.fullscreenQuad(new Color(1, 0, 0, 0.3f * (1 - headbangOverlayTime / OVERLAY_TIME)));
        }
        if (isSwimLikeFishOverlayVisible) {
            SeumUI.fullscreenQuad(new Color(0.2f, 0.5f, 1, 0.3f));
        }
        SeumUI.unstashMatrix();

        if (showMenu) {
            drawPauseMenu(gm);
            return;
        }

        if ((state == GameManager.GameplayState.IN_GAME || state == GameManager.GameplayState.START_LEVEL_AIM) && !Replay.playing) {
            Crosshair.draw();
        }

        if (state != GameManager.GameplayState.REPLAY) {
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomLeft);
            HudPsd.draw_timerBackground(0, 0, 1, 1, 1, 1);
            SeumUI.label(HudPsd.timerText_area_rect, Game.isEndless() ? (int)shownTime + "m" : formatTime(shownTime), 40, TextAnchor.MiddleCenter, TEXT_COLOR);
            if (Game.isSpeedrun()) drawSplit();
            SeumUI.unstashMatrix();
        }

        if (state == GameManager.GameplayState.START_LEVEL_AIM) {
            drawStart(gm);
        } else if (state == GameManager.GameplayState.IN_GAME) {
            drawInRun(gm);
        } else if (state == GameManager.GameplayState.FINISH_LEVEL) {
            drawFinish(gm);
        } else if (state == GameManager.GameplayState.FAIL_LEVEL || state == GameManager.GameplayState.REPLAY || state == GameManager.GameplayState.SPEEDRUN_DONE) {
            drawEnd(gm);
        }
    }

    // A speedrun's splits: cumulative milliseconds after each level, or after each zone of a full
    // game; -1 where the run hasn't come yet.
    static int[] speedrunSplits() {
        return Speedrun.settings.fullGame ? Speedrun.progress.zoneScores : Speedrun.progress.levelScores;
    }

    /// <summary>
    /// Above the timer: the run's last split against the best run's split at the same index,
    /// e.g. "-0.250" when ahead. Nothing before the first split or without a best split there.
    /// </summary>
    static void drawSplit() {
        int[] splits = speedrunSplits();
        int index = System.Array.IndexOf(splits, -1) - 1;
        if (index < 0 || index >= bestSplits.Count) return;
        int difference = splits[index] - bestSplits[index];
        string text = (difference < 0 ? "-" : "+") + formatTime(Mathf.Abs(difference) / 1000f);
        SeumUI.label(UnityUtils.moveRect(HudPsd.timerText_area_rect, 0, SPLIT_OFFSET_Y), text, 30, TextAnchor.MiddleCenter, TEXT_COLOR);
    }

    static void drawStart(GameManager gm) {
        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopCenter);
        HudPsd.draw_titleOverlay(0, 0, 1, 1, 1, 1);
        SeumUI.label(HudPsd.titleOverlay_rect, Game.isEndless() ? Strings.UI.endlessMode : levelNameString(Game.currentLevel), 48, TextAnchor.MiddleCenter, TEXT_COLOR);
        SeumUI.unstashMatrix();

        if (!Game.isEndless()) {
            LevelMetadata.Record record = LevelMetadata.levels[Game.currentLevel];
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopLeft);
            HudPsd.draw_infoUber(0, 0, 1, 1, 1, 1);
            SeumUI.label(HudPsd.infoUber_rect, formatTime(record.uberTime / 1000f), 28, TextAnchor.MiddleRight, TEXT_COLOR);
            HudPsd.draw_infoNormal(0, 0, 1, 1, 1, 1);
            SeumUI.label(HudPsd.infoNormal_rect, formatTime(record.normalTime / 1000f), 28, TextAnchor.MiddleRight, TEXT_COLOR);
            SeumUI.unstashMatrix();
        }

        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomCenter);
        HudPsd.draw_aimOverlay(0, 0, 1, 1, 1, 1);
        HudPsd.draw_aimTextSlot(0, 0, 1, 1, 1, 1);
        SeumUI.label(HudPsd.aimTextSlot_rect, "CLICK OR JUMP TO RUN", 40, TextAnchor.MiddleCenter, TEXT_COLOR);
        SeumUI.unstashMatrix();

        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
        if (HudPsd.button_run(0, 0, 0, 1, 1, 1)) {
            startRun(gm);
        }
        SeumUI.unstashMatrix();
    }

    static void drawInRun(GameManager gm) {
        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
        if (runTimer < 0.5f) {
            HudPsd.draw_run(0, 0, 1 - runTimer * 2, 1, 1, 1);
        }
        SeumUI.unstashMatrix();

        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopLeft);
        HudPsd.draw_restartLevel(0, 0, 1, 1, 1, 1);
        SeumUI.unstashMatrix();

        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopCenter);
        if (showBeerCollectedMessageForSession == gm.gameSessionId && Time.time - showBeerCollectedMessageTimestamp < ANNOUNCEMENT_TIME) {
            HudPsd.draw_messageBackgroundHighlight(0, 0, 1, 1, 1, 1);
            SeumUI.label(HudPsd.messageBackgroundHighlight_rect, Taunt.isBacon(Game.currentLevel) ? "BACON STRIP FOUND!" : "BEER FOUND!", 40, TextAnchor.MiddleCenter, TEXT_COLOR);
        } else if (sensorMessage >= 0) {
            HudPsd.draw_messageBackground(0, 0, 1, 1, 1, 1);
            SeumUI.label(HudPsd.messageBackground_rect, Strings.UI.sensorMessages[sensorMessage], 32, TextAnchor.MiddleCenter, TEXT_COLOR);
        }
        SeumUI.unstashMatrix();
    }

    static void drawFinish(GameManager gm) {
        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopCenter);
        HudPsd.draw_titleOverlay(0, 0, Mathf.Clamp01(winTimer / OVERLAY_TIME), 1, 1, 1);
        string title = formatTime(shownTime);
        if (firstPlaceTime > 0) {
            title += "   #1 " + formatTime(firstPlaceTime / 1000f);
        }
        SeumUI.label(HudPsd.titleOverlay_rect, title, 48, TextAnchor.MiddleCenter, TEXT_COLOR);
        if (Game.startedFrom != StartedFrom.LEVEL_EDITOR) {
            int tier = Game.getCurrentLevelData().skullWonTier;
            float pop = Mathf.Clamp01((Time.time - skullAnimationTimestamp) * 2);
            if (tier >= 1) {
                HudPsd.draw_infoNormal(705, 267, skullFromTier < 1 ? pop : 1, 1, 1, 1);
            }
            if (tier >= 2) {
                HudPsd.draw_infoUber(914, 325, skullFromTier < 2 ? pop : 1, 1, 1, 1);
            }
        }
        SeumUI.unstashMatrix();

        drawLevelBoard(finishedPlacePrediction >= 0 && finishedPlacePrediction <= 2 ? finishedPlacePrediction + 1 : 0);

        if (winUIFinishedFadingIn) {
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopLeft);
            if (Replay.replay != null && HudPsd.button_watchReplay(0, 0, 1, 1, 1, 1)) {
                gm.changeStateNextFrame(GameManager.GameplayState.REPLAY);
            }
            SeumUI.unstashMatrix();
        }

        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomCenter);
        if (SeumUI.button(HudPsd.button1of3_rect, "RESTART", ButtonType.Normal, 32)) {
            restart(gm);
        }
        if (SeumUI.button(HudPsd.button2of3_rect, "MENU", ButtonType.Normal, 32)) {
            showMenu = true;
        }
        int next = neighbourLevel(1);
        if (SeumUI.button(HudPsd.button3of3_rect, "NEXT", next != -1 ? ButtonType.Normal : ButtonType.Disabled, 32) && next != -1) {
            goToLevel(next);
        }
        SeumUI.unstashMatrix();
    }

    /// <summary>
    /// FAIL_LEVEL, REPLAY and SPEEDRUN_DONE: the board and the restart / menu row.
    /// </summary>
    static void drawEnd(GameManager gm) {
        GameManager.GameplayState state = gm.gameplayState;
        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopLeft);
        if (state == GameManager.GameplayState.REPLAY) {
            HudPsd.draw_titleOverlaySmall(0, 0, 1, 1, 1, 1);
            SeumUI.label(HudPsd.titleOverlaySmall_rect, Replay.replay == null ? "LOADING REPLAY" : "REPLAY", 32, TextAnchor.MiddleCenter, TEXT_COLOR);
        }
        SeumUI.unstashMatrix();

        if (state == GameManager.GameplayState.SPEEDRUN_DONE) {
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopCenter);
            HudPsd.draw_titleOverlay(0, 0, 1, 1, 1, 1);
            SeumUI.label(HudPsd.titleOverlay_rect, formatTime(shownTime), 48, TextAnchor.MiddleCenter, TEXT_COLOR);
            SeumUI.unstashMatrix();
        }

        drawLevelBoard(0);

        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomCenter);
        if (SeumUI.button(HudPsd.button1of2_rect, "RESTART", ButtonType.Normal, 32)) {
            restart(gm);
        }
        if (SeumUI.button(HudPsd.button2of2_rect, "MENU", ButtonType.Normal, 32)) {
            showMenu = true;
        }
        SeumUI.unstashMatrix();
    }

    /// <summary>
    /// The board of the current mode in the HUD's score panel (none for editor test runs).
    /// </summary>
    static void drawLevelBoard(int highlightedPlace) {
        Matrix4x4 matrix = SeumUI.responsiveMatrix(1, 0.5f, HudPsd.scoreBackground_rect.x - LeaderboardPsd.background_rect.x, HudPsd.scoreBackground_rect.y - LeaderboardPsd.background_rect.y);
        if (Game.isSpeedrun()) {
            drawScores(Speedrun.getLeaderboardCollection(), "", "", Game.currentLevel, 0, false, matrix, highlightedPlace);
        } else if (Game.isEndless()) {
            drawScores(LeaderboardsBackend.leaderboardForEndless(), "", "", Game.currentLevel, 0, true, matrix, highlightedPlace);
        } else if (Game.startedFrom == StartedFrom.WORKSHOP) {
            drawScores(LeaderboardsBackend.leaderboardForWorkshopLevel(), Game.ugcLevelName, "", Game.currentLevel, 0, false, matrix, highlightedPlace);
        } else if (Game.startedFrom != StartedFrom.LEVEL_EDITOR) {
            drawScoresSinglePlayer(Game.currentLevel, highlightedPlace, matrix, 1);
        }
    }

    static void drawPauseMenu(GameManager gm) {
        SeumUI.stashAndReplaceMatrix(SeumUI.stretch);
        EscapeMenuPsd.draw_background(0, 0, 1, 1, 1, 1);
        SeumUI.unstashMatrix();

        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
        EscapeMenuPsd.draw_box(0, 0, 1, 1, 1, 1);
        if (SeumUI.button(EscapeMenuPsd.resume_rect, "RESUME", ButtonType.Normal, 32)) {
            showMenu = false;
        }
        if (SeumUI.button(EscapeMenuPsd.restart_rect, "RESTART", ButtonType.Normal, 32)) {
            restart(gm);
        }
        int previous = neighbourLevel(-1);
        if (SeumUI.button(EscapeMenuPsd.previousLevel_rect, "PREVIOUS LEVEL", previous != -1 ? ButtonType.Normal : ButtonType.Disabled, 32) && previous != -1) {
            goToLevel(previous);
        }
        int next = neighbourLevel(1);
        if (SeumUI.button(EscapeMenuPsd.nextLevel_rect, "NEXT LEVEL", next != -1 ? ButtonType.Normal : ButtonType.Disabled, 32) && next != -1) {
            goToLevel(next);
        }
        if (SeumUI.button(EscapeMenuPsd.map_rect, Game.startedFrom == StartedFrom.LEVEL_EDITOR ? "EDITOR" : "MAP", ButtonType.Normal, 32)) {
            leave(false);
        }
        if (SeumUI.button(EscapeMenuPsd.options_rect, Strings.UI.options, ButtonType.Normal, 32)) {
            Options.active = true;
            Options.inGame = true;
        }
        if (SeumUI.button(EscapeMenuPsd.menu_rect, Strings.UI.mainMenu, ButtonType.Normal, 32)) {
            leave(true);
        }
        SeumUI.unstashMatrix();
    }
}
