/*
 * Holds the speedrun mode's shared static state: the settings chosen in the selector (full game or
 * one zone, beers, hardcore, mutator index) and the progress of the run in flight. resetProgress
 * must run before a run starts. As each level ends, processLevelComplete writes the cumulative
 * time into the progress arrays. When the zone or game is done, it calls saveSpeedrun and submits
 * the time to the leaderboards. Saved bests and splits live in per-account dictionaries keyed by
 * strings built from the settings, and a first lookup without a mutator takes its value over from
 * older per-account fields.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Speedrun
{
    /// <summary>
    /// A position in this array is the number stored in settings.mutator; the name lists and the
    /// numbers tested in getMutatorPrefix use the same positions, so reordering entries would make
    /// those numbers name a different mutator.
    /// </summary>
    public static readonly PowerupType[] avaliableMutators = new PowerupType[] {
        PowerupType.NONE,
        PowerupType.TELEPORT,
        PowerupType.GRAVITY,
        PowerupType.SPAWNING_PLATFORM,
        PowerupType.ROAR,
        PowerupType.ROCKET
    };
    /// <summary>
    /// Both name arrays are filled on their first call and reused afterwards, so the DLC check
    /// below runs only once.
    /// </summary>
    private static string[] avaliableMutatorNames = null;
    private static string[] avaliableMutatorNamesDLCCheck = null;

    public static SpeedrunProgress progress;
    public static  SpeedrunSettings settings = new SpeedrunSettings();

    public class SpeedrunSettings
    {
        public bool fullGame = false;
        public int  zone = 0;
        public bool beersRequired = false;
        public bool hardcore = false;
        public int  mutator = 0;
    }

    /// <summary>
    /// Times are whole milliseconds counted from the run's start, and -1 marks a slot not reached
    /// yet; levelScores is indexed by a level's position in its zone, zoneScores by base zone.
    /// </summary>
    public class SpeedrunProgress
    {
        public float  overallTime;
        public int[]  levelScores;
        public int[]  zoneScores;
        public bool   finishedWithoutBeer;
    }

    public static string[] getAvaliableMutatorNames()
    {
        if (avaliableMutatorNames == null)
        {
            avaliableMutatorNames = Strings.UI.mutators;
        }
        return avaliableMutatorNames;
    }

    public static string[] getAvaliableMutatorNamesDLCCheck()
    {
        if (avaliableMutatorNamesDLCCheck == null)
        {
            // The names are copied into a list so that removing entries leaves Strings.UI.mutators
            // itself unchanged.
            var arr = new List<string>(Strings.UI.mutators);
            
            if (!Game.hasDLC(DLC.DRUNK_SIDE_OF_THE_MOON))
            {
                // Cut out "ROAR" and "ROCKET" mutator options
                for (int i = 0; i < 2; i++)
                {
                    // Relies on the last two names matching ROAR and ROCKET, the last two entries
                    // of avaliableMutators; trimming from the end keeps the remaining positions
                    // valid for settings.mutator.
                    arr.RemoveAt(arr.Count - 1);
                }
            }

            avaliableMutatorNamesDLCCheck = arr.ToArray();
        }
        return avaliableMutatorNamesDLCCheck;
    }

    /// <summary>
    /// Maps a combined zone number to its level ids: numbers below epLevelsFirstZoneIndex index
    /// levelMapping, the EP range indexes epLevels, and the DLC range counts through every DLC's
    /// zones in order. Example: with one DLC of three zones, dlcFirstZoneIndex + 2 gives
    /// dlcLevels[0][2]; a number past the last DLC zone returns null.
    /// </summary>
    public static int[] getZoneLevels(int zone)
    {
        int[] currentZoneLevels = null;

        // The DLC range is tested first, so a zone at or above dlcFirstZoneIndex is never looked
        // up in epLevels.
        if (zone >= LevelSelector.dlcFirstZoneIndex)
        {
            zone -= LevelSelector.dlcFirstZoneIndex;
            int zoneIndex = 0;
            for(int dlc = 0; dlc < LevelSelector.dlcLevels.Length; dlc++)
            {
                for(int z = 0; z < LevelSelector.dlcLevels[dlc].Length; z++)
                {
                    // zoneIndex rises on every inner step, so it equals the flattened position of
                    // [dlc][z]; the loops still run to the end after the match.
                    if (zoneIndex++ == zone)
                    {
                        currentZoneLevels = LevelSelector.dlcLevels[dlc][z];
                    }
                }
            }
        }
        else if (zone >= LevelSelector.epLevelsFirstZoneIndex)
        {
            zone -= LevelSelector.epLevelsFirstZoneIndex;
            currentZoneLevels = LevelSelector.epLevels[zone];
        }
        else
        {
            currentZoneLevels = LevelSelector.levelMapping[zone];
        }

        return currentZoneLevels;
    }

    public static int getFirstLevel()
    {
        return getZoneLevels(settings.fullGame ? 0 : settings.zone)[0];
    }

    /// <summary>
    /// True only on the first level of the run's starting zone, and, when beers are required, only
    /// while speedrunBeerNotPickedUp reports true.
    /// </summary>
    public static bool isOnFirstLevelAndHasntCollectedBeer()
    {
        int zone = settings.zone;
        if (settings.fullGame)
        {
            // A full-game run takes the zone from the current level's metadata minus one; any
            // result above 0 means a later zone, so the answer is false at once.
            zone = LevelMetadata.levels[Game.currentLevel].zone - 1;
            if (zone > 0) return false;
        }

        var levels = getZoneLevels(zone);
        if (settings.beersRequired && !GameManager.speedrunBeerNotPickedUp()) return false;

        return Game.currentLevel == levels[0];
    }

    public static LeaderboardCollection getLeaderboardCollection()
    {
        LeaderboardCollection result = null;
        if (settings.fullGame)
        {
            result = LeaderboardsBackend.leaderboardForGame(settings.beersRequired, settings.mutator);
        }
        else
        {
            result = LeaderboardsBackend.leaderboardForZone(settings.zone, settings.beersRequired, settings.mutator);
        }
        return result;
    }

    /// <summary>
    /// Returns the record for the current settings, creating the dictionary and entry on demand. A
    /// missing entry with mutator 0 is seeded from the older field picked by getOldSpeedrunData;
    /// any mutator gets a new SpeedrunData. The result is stored under the key, so later calls skip
    /// the older fields.
    /// </summary>
    public static SpeedrunData getSpeedrunData()
    {
        if (Accounts.current.speedrunDataCollection == null)
        {
            Accounts.current.speedrunDataCollection = new Dictionary<string, SpeedrunData>();
        }
        var key = getCurrentSpeedrunName();

        SpeedrunData speedrunData = null;
        if (Accounts.current.speedrunDataCollection.ContainsKey(key))
        {
            speedrunData = Accounts.current.speedrunDataCollection[key];
        }
        else
        {
            // Migration magic (Speedrun.cs)
            if (settings.mutator == 0)
            {
                var oldSpeedrunData = getOldSpeedrunData();
                if (oldSpeedrunData != null)
                {
                    speedrunData = oldSpeedrunData;
                }
                else
                {
                    speedrunData = new SpeedrunData();    
                }
            }
            else
            {
                speedrunData = new SpeedrunData();
            }

            Accounts.current.speedrunDataCollection[key] = speedrunData;
        }

        return speedrunData;
    }

    /// <summary>
    /// Chooses the older field by fullGame and beersRequired; for zone runs it returns null when
    /// the list is absent or has no slot at settings.zone.
    /// </summary>
    private static SpeedrunData getOldSpeedrunData()
    {
        if (settings.fullGame)
        {
            if (!settings.beersRequired)
            {
                return Accounts.current.game;
            }
            else
            {
                return Accounts.current.gameBeer;
            }
        }
        else
        {
            if (settings.beersRequired)
            {
                if (Accounts.current.zonesBeer != null && settings.zone < Accounts.current.zonesBeer.Count)
                {
                    return Accounts.current.zonesBeer[settings.zone];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                if (Accounts.current.zones != null && settings.zone < Accounts.current.zones.Count)
                {
                    return Accounts.current.zones[settings.zone];
                }
                else
                {
                    return null;
                }
            }
        }
    }

    /// <summary>
    /// The older fields are nulled as well so getSpeedrunSubscores cannot migrate them back into
    /// the new empty dictionary; best times in speedrunDataCollection are kept.
    /// </summary>
    public static void clearSpeedrunSubscores()
    {
        Accounts.current.zonesSubscores = null;
        Accounts.current.zonesBeerSubscores = null;
        Accounts.current.gameBeerSubscores = null;
        Accounts.current.gameSubscores = null;
        Accounts.current.speedrunSubscoresCollection = new Dictionary<string, SpeedrunSubscores>();
    }

    /// <summary>
    /// Same lookup, migration and storing scheme as getSpeedrunData, keyed by
    /// getCurrentSpeedrunSubscoresName.
    /// </summary>
    public static SpeedrunSubscores getSpeedrunSubscores()
    {
        if (Accounts.current.speedrunSubscoresCollection == null)
        {
            Accounts.current.speedrunSubscoresCollection = new Dictionary<string, SpeedrunSubscores>();
        }
        var key = getCurrentSpeedrunSubscoresName();

        SpeedrunSubscores speedrunSubscores = null;
        if (Accounts.current.speedrunSubscoresCollection.ContainsKey(key))
        {
            speedrunSubscores = Accounts.current.speedrunSubscoresCollection[key];
        }
        else
        {
            // Migration magic (Speedrun.cs)
            if (settings.mutator == 0)
            {
                var oldSpeedrunSubscores = getOldSpeedrunSubscores();
                if (oldSpeedrunSubscores != null)
                {
                    speedrunSubscores = oldSpeedrunSubscores;
                }
                else
                {
                    speedrunSubscores = new SpeedrunSubscores();    
                }
            }
            else
            {
                speedrunSubscores = new SpeedrunSubscores();
            }

            Accounts.current.speedrunSubscoresCollection[key] = speedrunSubscores;
        }

        return speedrunSubscores;
    }

    private static SpeedrunSubscores getOldSpeedrunSubscores()
    {
        if (settings.fullGame)
        {
            if (!settings.beersRequired)
            {
                return Accounts.current.gameSubscores;
            }
            else
            {
                return Accounts.current.gameBeerSubscores;
            }
        }
        else
        {
            if (settings.beersRequired)
            {
                if (Accounts.current.zonesBeerSubscores != null && settings.zone < Accounts.current.zonesBeerSubscores.Count)
                {
                    return Accounts.current.zonesBeerSubscores[settings.zone];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                if (Accounts.current.zonesSubscores != null && settings.zone < Accounts.current.zonesSubscores.Count)
                {
                    return Accounts.current.zonesSubscores[settings.zone];
                }
                else
                {
                    return null;
                }
            }
        }
    }

    /// <summary>
    /// Returns the level id to load next, or -1 when the run is over. Needs progress from
    /// resetProgress, and the current level must be in the zone's list, since its position indexes
    /// levelScores.
    /// </summary>
    public static int processLevelComplete(MonoBehaviour behaviour)
    {
        int zoneIndex = settings.fullGame ? LevelMetadata.levels[Game.currentLevel].zone - 1 : settings.zone;
        int[] levels  = getZoneLevels(zoneIndex);
        int levelIndex = System.Array.IndexOf(levels, Game.currentLevel);
        // Seconds to milliseconds, truncated: 83.2567 becomes 83256.
        int itime = (int) (progress.overallTime * 1000.0f);

        // overallTime keeps running across levels, so each slot holds the cumulative time at the
        // end of that level.
        progress.levelScores[levelIndex] = itime;
        levelIndex++;
        
        // Past the zone's last level: a full game records the zone split and moves to the next
        // base zone's first level, ending only when zoneIndex reaches levelMapping.Length.
        if (levelIndex == levels.Length)
        {
            if (settings.fullGame)
            {
                progress.zoneScores[zoneIndex] = itime;
                zoneIndex++;
                if (zoneIndex == LevelSelector.levelMapping.Length)
                {
                    saveSpeedrun(itime);
                    LeaderboardsBackend.submitGameScore(settings.beersRequired, settings.mutator, settings.hardcore, Accounts.getPlayerName(), itime, behaviour);
                    return -1;
                }
                else
                {
                    return LevelSelector.levelMapping[zoneIndex][0];
                }
            }
            else
            {
                saveSpeedrun(itime);
                LeaderboardsBackend.submitZoneScore(settings.zone, settings.beersRequired, settings.mutator, settings.hardcore, Accounts.getPlayerName(), itime, behaviour);
                return -1;
            }
        }
        else
        {
            return levels[levelIndex];
        }
    }

    public static void refreshCurrentLeaderboards(MonoBehaviour behaviour)
    {
        if (settings.fullGame)
        {
            LeaderboardsBackend.refreshGame(settings.beersRequired, settings.mutator, behaviour);
        }
        else
        {
            LeaderboardsBackend.refreshZone(settings.zone, settings.beersRequired, settings.mutator, behaviour);
        }
    }

    /// <summary>
    /// A stored score of -1 means no time yet; otherwise the lower time is kept. Example: best
    /// 90000, run 85000 gives best 85000 and new splits; a run of 95000 leaves best and splits
    /// alone and only lastScore changes.
    /// </summary>
    private static void saveSpeedrun(int score)
    {
        var speedrunData = getSpeedrunData();

        speedrunData.finished   = true;
        speedrunData.score      = speedrunData.score == -1 ? score : Mathf.Min(score, speedrunData.score);
        speedrunData.lastScore  = score;
        speedrunData.timesFinished++;

        var speedrunSubscores = getSpeedrunSubscores();
        speedrunSubscores.finished = true;
        // When an older best exists but no splits were ever stored, best and lastScore are set to
        // this run so the best and its splits come from the same run.
        if (speedrunData.score != score && speedrunSubscores.scores.Count == 0)
        {
            speedrunData.score = speedrunData.lastScore = score;
        }

        if (speedrunData.score == score)
        {
            int[] scores;
            if (settings.fullGame)
            {
                scores = progress.zoneScores;
            }
            else
            {
                scores = progress.levelScores;
            }

            // An empty list is filled by appending; otherwise entries are overwritten in place by
            // position.
            bool createList = speedrunSubscores.scores.Count == 0;
            for (int i = 0; i < scores.Length; i++)
            {
                int score2 = scores[i];

                // The first -1 is the first slot the run never reached, so copying stops there.
                if (score2 == -1) break;

                if (createList)
                {
                    speedrunSubscores.scores.Add(score2);
                }
                else
                {
                    speedrunSubscores.scores[i] = score2;
                }
            }
        }
    }

    /// <summary>
    /// Turns a mutator number into a key suffix; 0 or any number outside 1 to 5 gives an empty
    /// suffix.
    /// </summary>
    private static string getMutatorPrefix(int mutator)
    {
        string suffix = string.Empty;
        if (mutator == 1) // PowerupType.TELEPORT
        {
            suffix = "-teleport";
        }
        else if (mutator == 2) // PowerupType.GRAVITY
        {
            suffix = "-gravity";
        }
        else if (mutator == 3) // PowerupType.SPAWNING_PLATFORM
        {
            suffix = "-spawn";
        }
        else if (mutator == 4) // PowerupType.ROAR
        {
            suffix = "-roar";
        }
        else if (mutator == 5) // PowerupType.ROCKET
        {
            suffix = "-rocket";
        }
        return suffix;
    }

    /// <summary>
    /// Builds the key in a fixed order: kind, beers, mutator, then the zone number for zone runs.
    /// Example: zone 3 with beers and mutator 2 gives "zone-beers-gravity3"; a plain full game
    /// gives "game".
    /// </summary>
    private static string getCurrentSpeedrunName()
    {
        string name = string.Empty;
        if (settings.fullGame)
        {
            name = "game";
        }
        else
        {
            name = "zone";
        }
        
        if (settings.beersRequired)
        {
            name += "-beers";
        }

        name += getMutatorPrefix(settings.mutator);

        if (!settings.fullGame)
        {
            name += settings.zone;
        }
        return name;
    }

    /// <summary>
    /// Same pattern with the subscores kind, e.g. "game-subscores-beers" for a full game with
    /// beers.
    /// </summary>
    private static string getCurrentSpeedrunSubscoresName()
    {
        string name = string.Empty;
        if (settings.fullGame)
        {
            name = "game-subscores";
        }
        else
        {
            name = "zone-subscores";
        }
        
        if (settings.beersRequired)
        {
            name += "-beers";
        }

        name += getMutatorPrefix(settings.mutator);

        if (!settings.fullGame)
        {
            name += settings.zone;
        }
        return name;
    }

    /// <summary>
    /// Fills both arrays with -1 so saveSpeedrun can tell reached slots from unused ones; a run can
    /// record at most 200 level splits and 20 zone splits.
    /// </summary>
    public static void resetProgress()
    {
        progress = new SpeedrunProgress();
        progress.overallTime   = 0.0f;

        progress.levelScores = new int[200];
        for (int i = 0; i < progress.levelScores.Length; i++) progress.levelScores[i] = -1;
        
        progress.zoneScores  = new int[20];
        for (int i = 0; i < progress.zoneScores.Length; i++) progress.zoneScores[i] = -1;
        
        progress.finishedWithoutBeer = false;
    }
}
