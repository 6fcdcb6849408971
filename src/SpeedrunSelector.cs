/*
 * Runs the speedrun selection screen while active is set. update is called each frame for input,
 * scene loading and leaderboard refresh, and draw renders the menu and writes choices straight
 * into Speedrun.settings. The zone list holds base zones, then one full-game entry at index
 * levelMapping.Length, then EP zones, then DLC zones; zoneIndexToListIndex and
 * listIndexToZoneIndex convert between list positions and Speedrun's zone numbers. Pressing Play
 * sets a signal and starts the outro, and update loads the "Speedrun" scene once the transition
 * has ended.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Rewired;
using Steamworks;

public static class SpeedrunSelector
{
    /// <summary>
    /// Cleared by the back button, the close input and the scene switch, each of which also resets
    /// speedrunModeClicks.
    /// </summary>
    public static bool active = false;

    private const int SIGNAL_NONE = -1;
    private const int SIGNAL_BACK = 0;
    private const int SIGNAL_PLAY = 1;
    /// <summary>
    /// Carries a Play press from draw to update so the scene loads only after the outro transition
    /// ends.
    /// </summary>
    private static int buttonSignal = SIGNAL_NONE;

    /// <summary>
    /// Clicks on the title; at exactly 20 the splits are cleared, and since the count keeps rising
    /// past 20 this happens once until the count is reset.
    /// </summary>
    private static int speedrunModeClicks = 0;

    /// <summary>
    /// Starts below zero so the first update refreshes the boards at once.
    /// </summary>
    private static float refereshCounter = -1;
    /// <summary>
    /// Nothing resets this, so the hardcore voice line plays at most once.
    /// </summary>
    private static bool  satanSpoken     = false;

    public static void update(MonoBehaviour behaviour)
    {
        Player player = ReInput.players.GetPlayer(0);
        
        // The button id differs between the editor and builds; either press closes the selector.
        if ((Application.isEditor) ? player.GetButtonDown(14) : player.GetButtonDown(13))
        {
            speedrunModeClicks = 0;
            active = false;
        }

        if (buttonSignal == SIGNAL_PLAY && LevelTransition.transitionEnded())
        {
            speedrunModeClicks = 0;
            active = false;
            buttonSignal = SIGNAL_NONE;
            SceneManager.LoadScene("Speedrun");
        }

        // Refreshes every board for the current mutator about every 5 seconds of frame time.
        refereshCounter -= Time.deltaTime;
        if (refereshCounter < 0.0f)
        {
            refreshLeaderboards(behaviour);
            refereshCounter = 5.0f;
        }

        LeaderboardsBackend.updateGeneric();
    }

    public static void draw()
    {
        SpeedrunSelectorPsd.init();
        LeaderboardPsd.init();

        // The background is drawn under the stretch matrix, and the previous matrix is restored
        // before the rest.
        SeumUI.stashAndReplaceMatrix(SeumUI.stretch);
        SpeedrunSelectorPsd.draw_darkBackground(0, 0, 1, 1, 1, 1);
        SeumUI.unstashMatrix();

        SpeedrunSelectorPsd.draw_demoScores(0, 0, 1, 1, 1, 1);
        SpeedrunSelectorPsd.draw_box(0, 0, 1, 1, 1, 1);

        SeumUI.label(SpeedrunSelectorPsd.modeTitle_area_rect, Strings.UI.speedrunMode, 64, TextAnchor.MiddleCenter, "#fdb55e", "", false, "");
        if (SeumUI.area(SpeedrunSelectorPsd.modeTitle_area_rect))
        {
            speedrunModeClicks++;
            if (speedrunModeClicks == 20)
            {                
                Hud.postAnnouncement(Strings.UI.speedrunSplitsCleared);
                Speedrun.clearSpeedrunSubscores();
                Accounts.flushGameData();
            }
        }

        // Counts zones across all DLCs so the list arrays have an entry for each.
        int extraDLCZones = 0;
        for(int dlc = 0; dlc < LevelSelector.dlcLevels.Length; dlc++)
        {
            int[][] levels = LevelSelector.dlcLevels[dlc];
            extraDLCZones += levels.Length;
        }

        // Example layout: 5 base zones, 2 EP zones and one DLC of 3 zones give 11 entries: 0-4
        // base, 5 full game, 6-7 EP, 8-10 DLC; finished and completed hold levels done and levels
        // total per entry.
        string[] zones  = new string[LevelSelector.levelMapping.Length + 1 + LevelSelector.epLevels.Length + extraDLCZones]; // +1 for all levels
        int[] finished  = new int[LevelSelector.levelMapping.Length + 1 + LevelSelector.epLevels.Length + extraDLCZones];
        int[] completed = new int[LevelSelector.levelMapping.Length + 1 + LevelSelector.epLevels.Length + extraDLCZones]; // total amount of levels in this zone
        int totalFinishedZonesIdx = LevelSelector.levelMapping.Length;
        finished[totalFinishedZonesIdx]  = 0;
        completed[totalFinishedZonesIdx] = 0;
        // The full-game entry sums only base zones, so unfinished EP or DLC levels do not lock it.
        for (int i = 0; i < LevelSelector.levelMapping.Length; i++)
        {
            finished[i]  = levelsFinishedInZone(LevelSelector.levelMapping[i]);
            completed[i] = LevelSelector.levelMapping[i].Length;
            zones[i]     = Strings.UI.zone + " -" + (i + 1) + " " + speedrunProgressText(finished[i], completed[i]);
            finished[totalFinishedZonesIdx]  += finished[i];
            completed[totalFinishedZonesIdx] += completed[i];
        }
        zones[totalFinishedZonesIdx] = Strings.UI.allLevels + " " + speedrunProgressText(finished[totalFinishedZonesIdx], completed[totalFinishedZonesIdx]);

        for (int i = 0; i < LevelSelector.epLevels.Length; i++)
        {
            // EP entries start right after the full-game entry.
            int zoneIndex = i + LevelSelector.levelMapping.Length + 1;
            finished[zoneIndex]  = levelsFinishedInZone(LevelSelector.epLevels[i]);
            completed[zoneIndex] = LevelSelector.epLevels[i].Length;
            zones[zoneIndex]     = Strings.UI.zone + " -" + (i + 1) + " (" + Strings.UI.EP + ") " + speedrunProgressText(finished[zoneIndex], completed[zoneIndex]);
        }

        // Indexed by a DLC's position in dlcLevels, so it needs one entry per DLC.
        string[] dlcAbbreviations = new string[1] {
          "TDSotM"
        };

        int dlcEndLogicStart = LevelSelector.levelMapping.Length + 1 + LevelSelector.epLevels.Length;
        // dlcEndIndex carries on across all DLCs, giving each DLC zone its own slot in the same
        // order getZoneLevels counts them.
        int dlcEndIndex = dlcEndLogicStart;
        for(int dlc = 0; dlc < LevelSelector.dlcLevels.Length; dlc++)
        {
            for(int z = 0; z < LevelSelector.dlcLevels[dlc].Length; z++)
            {
                int[] arr = LevelSelector.dlcLevels[dlc][z];
                finished[dlcEndIndex] = levelsFinishedInZone(arr);
                completed[dlcEndIndex] = arr.Length;
                zones[dlcEndIndex]     = Strings.UI.zone + " -" + (z + 1) + " (" + dlcAbbreviations[dlc] + ") " + speedrunProgressText(finished[dlcEndIndex], completed[dlcEndIndex]);

                dlcEndIndex++;
            }
        }

        // The selection is rebuilt from the settings each frame and written back after the list,
        // so the settings are the only stored selection state.
        int selection = zoneIndexToListIndex();
        SeumUI.list(SpeedrunSelectorPsd.zones_area_rect, ref selection, zones, Strings.UI.levels, false, ButtonType.Normal, 24, "");
        // For the full-game entry settings.zone keeps its last value; the Speedrun methods ignore
        // it while fullGame is set.
        Speedrun.settings.fullGame = selection == totalFinishedZonesIdx;
        if (!Speedrun.settings.fullGame)
        {
            Speedrun.settings.zone = listIndexToZoneIndex(selection);
        }

        // An entry with unfinished levels is locked: the hint depends on which range the selection
        // falls in, and the Play button below is drawn disabled.
        if (finished[selection] != completed[selection])
        {
            string lockedHint;
            if (selection < totalFinishedZonesIdx)
            {
                lockedHint = Strings.UI.lockedHintZone;
            }
            else if (selection == totalFinishedZonesIdx)
            {
                lockedHint = Strings.UI.lockedHintGame;
            }
            else if (selection < totalFinishedZonesIdx + 1 + LevelSelector.epLevels.Length)
            {
                lockedHint = Strings.UI.lockedHintZoneEP;
            }
            else
            {
                lockedHint = Strings.UI.lockedHintZoneDLC;
            }
            int fontSize = SeumUI.fontSize(lockedHint, 24, 80);
            if (GameSettings.isRussianLanguage())
            {
                fontSize -= 4;
            }
            SeumUI.label(SpeedrunSelectorPsd.selectionHint_area_rect, lockedHint, fontSize, TextAnchor.MiddleCenter, "#ee9d75", "", false, "");
        }

        SeumUI.checkbox(SpeedrunSelectorPsd.beerCheckbox_area_rect, ref Speedrun.settings.beersRequired, false, Strings.UI.beersRequired, ButtonType.Normal);

        if (SeumUI.checkbox(SpeedrunSelectorPsd.hardcoreCheckbox_area_rect, ref Speedrun.settings.hardcore, false, Strings.UI.hardcore, ButtonType.Normal))
        {
            if (Speedrun.settings.hardcore && !satanSpoken)
            {
                satanSpoken = true;
                OneLiners.speak(OneLiners.satan.itsAGoodDayToDieSpeedrunSelector, false);
            }
        }
        // The full name list is shown, so ROAR and ROCKET are selectable without the DLC; the Play
        // slot then becomes a store button instead.
        SeumUI.list(SpeedrunSelectorPsd.mutators_area_rect, ref Speedrun.settings.mutator, Speedrun.getAvaliableMutatorNames(), "", false, ButtonType.Normal, 24, "");

        if (Speedrun.settings.hardcore)
        {
            SeumUI.label(SpeedrunSelectorPsd.hardcoreHint_area_rect, Strings.UI.hardcoreHint, 24, TextAnchor.MiddleCenter, "#ee9d75", "", false, "");
        }

        if (SeumUI.button(SpeedrunSelectorPsd.buttonBack_rect, Strings.UI.back, ButtonType.Normal, 26, ""))
        {
            speedrunModeClicks = 0;
            active = false;
        }
        if (finished[selection] != completed[selection])
        {
            SeumUI.button(SpeedrunSelectorPsd.buttonPlay_rect, Strings.UI.buttonPlay, ButtonType.Disabled, 26, "");
        }
        else
        {
            DLC requiredDLC = DLC.NONE;
            if (Speedrun.avaliableMutators[Speedrun.settings.mutator] == PowerupType.ROAR || Speedrun.avaliableMutators[Speedrun.settings.mutator] == PowerupType.ROCKET)
            {
                if (!Game.hasDLC(DLC.DRUNK_SIDE_OF_THE_MOON))
                {
                    requiredDLC = DLC.DRUNK_SIDE_OF_THE_MOON;
                }
            }

            if (requiredDLC != DLC.NONE)
            {
                if (SeumUI.button(SpeedrunSelectorPsd.buttonPlay_rect, Strings.UI.buttonGetDLC, ButtonType.Green, 26, ""))
                {
                    // Opens the Steam overlay store page, with the app id looked up by the DLC
                    // enum value.
                    SteamFriends.ActivateGameOverlayToStore(new AppId_t(Game.dlcSteamIds[(int)requiredDLC]), EOverlayToStoreFlag.k_EOverlayToStoreFlag_None);
                }
            }
            else
            {
                if (SeumUI.button(SpeedrunSelectorPsd.buttonPlay_rect, Strings.UI.buttonPlay, ButtonType.Normal, 26, ""))
                {
                    // The scene is not loaded here; update waits for
                    // LevelTransition.transitionEnded.
                    buttonSignal = SIGNAL_PLAY;
                    LevelTransition.startOutro(true);
                }
            }
        }

        // Shows the board for the current settings, kept fresh by the timed refresh in update.
        Hud.drawScores(Speedrun.getLeaderboardCollection(), "", "", 0, 0, false, SeumUI.responsiveMatrix(0.5f, 0.5f, -242, 26), 0);
    }

    /// <summary>
    /// Empty for an unlocked entry; otherwise the locked text with a count such as "(3/8)".
    /// </summary>
    private static string speedrunProgressText(int levelsFinished, int levelsCount)
    {
        if (levelsFinished != levelsCount)
        {
            return "- " + Strings.UI.locked + " (" + levelsFinished + "/" + levelsCount + ")";
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Level ids index Accounts.current.levels directly, and only entries flagged finished are
    /// counted.
    /// </summary>
    private static int levelsFinishedInZone(int[] levels)
    {
        int res = 0;
        for (int i = 0; i < levels.Length; i++)
        {
            var level = levels[i];
            var levelData = Accounts.current.levels[level];
            if (levelData.finished)
            {
                res++;
            }
        }
        return res;
    }

    /// <summary>
    /// Inverse of listIndexToZoneIndex. Example with 5 base and 2 EP zones: zone
    /// epLevelsFirstZoneIndex + 1 gives position 7, dlcFirstZoneIndex gives 8, and a full game
    /// gives 5.
    /// </summary>
    private static int zoneIndexToListIndex()
    {
        int selection = 0;
        if (Speedrun.settings.fullGame)
        {
            selection = LevelSelector.levelMapping.Length;
        }
        else if (Speedrun.settings.zone >= LevelSelector.dlcFirstZoneIndex)
        {
            selection = Speedrun.settings.zone - LevelSelector.dlcFirstZoneIndex + LevelSelector.levelMapping.Length + 1 + LevelSelector.epLevels.Length;
        }
        else if (Speedrun.settings.zone >= LevelSelector.epLevelsFirstZoneIndex)
        {
            selection = Speedrun.settings.zone - LevelSelector.epLevelsFirstZoneIndex + LevelSelector.levelMapping.Length + 1;
        }
        else
        {
            selection = Speedrun.settings.zone;
        }

        return selection;
    }

    /// <summary>
    /// Positions above levelMapping.Length + epLevels.Length are DLC, those above
    /// levelMapping.Length are EP, the rest base. Example with 5 base and 2 EP zones: 7 gives
    /// epLevelsFirstZoneIndex + 1 and 8 gives dlcFirstZoneIndex; draw never passes the full-game
    /// position 5.
    /// </summary>
    private static int listIndexToZoneIndex(int selection)
    {
        int z = 0;
        if (selection > LevelSelector.levelMapping.Length + LevelSelector.epLevels.Length)
        {
            z = LevelSelector.dlcFirstZoneIndex + (selection - LevelSelector.levelMapping.Length - 1 - LevelSelector.epLevels.Length);
        }
        else if (selection > LevelSelector.levelMapping.Length)
        {
            z = LevelSelector.epLevelsFirstZoneIndex + (selection - LevelSelector.levelMapping.Length - 1);
        }
        else
        {
            z = selection;
        }

        return z;
    }

    /// <summary>
    /// Requests the game board and every zone board, each with and without beers, for the selected
    /// mutator only; DLC zone numbers follow the same flattened order as getZoneLevels.
    /// </summary>
    private static void refreshLeaderboards(MonoBehaviour behaviour)
    {
        LeaderboardsBackend.refreshGame(false, Speedrun.settings.mutator, behaviour);
        LeaderboardsBackend.refreshGame(true, Speedrun.settings.mutator, behaviour);
        for (int i = 0; i < LevelSelector.levelMapping.Length; i++)
        {
            LeaderboardsBackend.refreshZone(i, false, Speedrun.settings.mutator, behaviour);
            LeaderboardsBackend.refreshZone(i, true, Speedrun.settings.mutator, behaviour);
        }
        for (int i = 0; i < LevelSelector.epLevels.Length; i++)
        {
            int zone = LevelSelector.epLevelsFirstZoneIndex + i;
            LeaderboardsBackend.refreshZone(zone, false, Speedrun.settings.mutator, behaviour);
            LeaderboardsBackend.refreshZone(zone, true, Speedrun.settings.mutator, behaviour);
        }

        int dlcZoneIndex = 0;
        for(int dlc = 0; dlc < LevelSelector.dlcLevels.Length; dlc++)
        {
            for(int z = 0; z < LevelSelector.dlcLevels[dlc].Length; z++)
            {
                int zone = LevelSelector.dlcFirstZoneIndex + dlcZoneIndex;
                LeaderboardsBackend.refreshZone(zone, false, Speedrun.settings.mutator, behaviour);
                LeaderboardsBackend.refreshZone(zone, true, Speedrun.settings.mutator, behaviour);
                dlcZoneIndex++;
            }
        }
    }
}
