/*
 * Front end for leaderboards that builds a board name prefix from type, beer flag and mutator,
 * keeps one cached LeaderboardCollection per prefix and id, and forwards refresh, upload and
 * replay calls to the Steam backend only when Steam is initialized. Display code reads the cached
 * collections, which the Steam backend fills in later. Refresh methods only stamp requestTimestamp
 * and queue downloads, so results appear on a later updateGeneric call once responses arrive.
 * Without Steam the collections still exist but keep their initial empty scores.
 */
using System.Collections.Generic;
using UnityEngine;

public class LeaderboardsBackend
{
    public const int LEADERBOARDS_TYPE_GLOBAL = 0;
    public const int LEADERBOARDS_TYPE_GLOBAL_AROUND = 1;
    public const int LEADERBOARDS_TYPE_FRIENDS = 2;

    public const string LEADERBOARD_TYPE_LEVEL = "level";
    public const string LEADERBOARD_TYPE_ZONE = "zone";
    public const string LEADERBOARD_TYPE_GAME = "game";
    public const string LEADERBOARD_TYPE_ENDLESS = "endless";
    public const string LEADERBOARD_TYPE_WORKSHOP = "workshop-level";

    /// <summary>
    /// Keyed by prefix plus numeric id, e.g. "zone-beers3", or by prefix alone for workshop boards;
    /// entries are created on first lookup and never removed.
    /// </summary>
    protected static Dictionary<string, LeaderboardCollection> leaderboardCollections = new Dictionary<string, LeaderboardCollection>();

    /// <summary>
    /// Replaces the three boards from LeaderboardCollection's initializer and fills every score
    /// slot with a Score, so download code can write into slots without null checks.
    /// </summary>
    private static void initCollection(LeaderboardCollection collection)
    {
        for (int i = 0; i < 3; i++)
        {
            collection.leaderboards[i] = new Leaderboard();
            for (int j = 0; j < collection.leaderboards[i].scores.Length; j++)
            {
                collection.leaderboards[i].scores[j] = new Score();
            }
        }
    }

    public static void init()
    {
        if (SteamManager.Initialized)
        {
            LeaderboardsSteamBackend.init();
        }
    }

    public static bool isScoreCurrentUser(Score score)
    {
        return LeaderboardsSteamBackend.isScoreCurrentUser(score);
    }

    public static bool areScoresFromSamePlayer(Score scoreA, Score scoreB)
    {
        // Checks Steam here because the Steam version only compares ids, while
        // isScoreCurrentUser's Steam version checks initialization itself.
        return SteamManager.Initialized && LeaderboardsSteamBackend.areScoresFromSamePlayer(scoreA, scoreB);
    }

    public static LeaderboardCollection leaderboardForLevel(int level, int mutator)
    {
        // Mutator 0 keeps the plain "level" prefix; otherwise, e.g., mutator 3 gives
        // "level-spawn".
        string prefix = LEADERBOARD_TYPE_LEVEL;
        if (mutator != 0)
        {
            prefix = getLeaderboardPrefix(LEADERBOARD_TYPE_LEVEL, false, mutator);
        }

        return getLeaderboard(level, prefix);
    }

    public static LeaderboardCollection leaderboardForZone(int zone, bool beers, int mutator)
    {
        return getLeaderboard(zone, LEADERBOARD_TYPE_ZONE, beers, mutator);
    }

    public static LeaderboardCollection leaderboardForGame(bool beers, int mutator)
    {
        return getLeaderboard(0, LEADERBOARD_TYPE_GAME, beers, mutator);
    }

    public static LeaderboardCollection leaderboardForEndless()
    {
        return getLeaderboard(0, LEADERBOARD_TYPE_ENDLESS);
    }

    public static LeaderboardCollection leaderboardForWorkshopLevel()
    {
        // The -1 id never reaches the key: workshop prefixes skip the id, so all workshop levels
        // share one collection.
        return getLeaderboard(-1, LEADERBOARD_TYPE_WORKSHOP);
    }

    private static LeaderboardCollection getLeaderboard(int leaderboardId, string leaderboardType, bool beers = false, int mutator = 0)
    {
        return getLeaderboardFromPrefix(leaderboardId, getLeaderboardPrefix(leaderboardType, beers, mutator));
    }

    protected static LeaderboardCollection getLeaderboardFromPrefix(int leaderboardId, string prefix)
    {
        string idstring = prefix;
        // Example: prefix "level-rocket" with id 7 gives key "level-rocket7"; a prefix starting
        // with "workshop-level" stays as is.
        if (!prefix.StartsWith(LEADERBOARD_TYPE_WORKSHOP))
        {
            idstring += leaderboardId;
        }
        LeaderboardCollection leaderboardCollection = null;
        if (!leaderboardCollections.ContainsKey(idstring))
        {
            leaderboardCollection = new LeaderboardCollection();
            initCollection(leaderboardCollection);
            leaderboardCollections[idstring] = leaderboardCollection;
        }
        else
        {
            leaderboardCollection = leaderboardCollections[idstring];
        }
        return leaderboardCollection;
    }

    public static void refreshLevel(int level, int mutator, MonoBehaviour behaviour)
    {
        string leaderboardPrefix = LEADERBOARD_TYPE_LEVEL;
        if (mutator != 0)
        {
            leaderboardPrefix = getLeaderboardPrefix(LEADERBOARD_TYPE_LEVEL, false, mutator);
        }

        refresh(level, leaderboardPrefix, behaviour);
    }

    public static void refreshZone(int zone, bool beers, int mutator, MonoBehaviour behaviour)
    {
        string leaderboardPrefix = getLeaderboardPrefix(LEADERBOARD_TYPE_ZONE, beers, mutator);

        refresh(zone, leaderboardPrefix, behaviour);
    }

    public static void refreshGame(bool beers, int mutator, MonoBehaviour behaviour)
    {
        string leaderboardPrefix = getLeaderboardPrefix(LEADERBOARD_TYPE_GAME, beers, mutator);

        refresh(0, leaderboardPrefix, behaviour);
    }

    public static void refreshEndless(MonoBehaviour behaviour)
    {
        string leaderboardPrefix = getLeaderboardPrefix(LEADERBOARD_TYPE_ENDLESS);

        refresh(0, leaderboardPrefix, behaviour);
    }

    public static void refreshWorkshopLevel(ulong level, ulong rev, MonoBehaviour behaviour)
    {
        // Only the shared workshop collection is stamped; the level id and revision go only into
        // the Steam download request.
        LeaderboardCollection lc = leaderboardForWorkshopLevel();
        for (int i = 0; i < 3; ++i)
        {
            lc.leaderboards[i].requestTimestamp = Time.time;
        }
        if (SteamManager.Initialized)
        {
            LeaderboardsSteamBackend.downloadScoreWorkshop(level, rev, LEADERBOARD_TYPE_WORKSHOP);
        }
    }

    private static void refresh(int leaderboardId, string leaderboardPrefix, MonoBehaviour behaviour)
    {
        // leaderboardPrefix is already complete, and getLeaderboard's default beers and mutator
        // add no suffix, so the key matches the one lookups use. All three boards are stamped even
        // when Steam is off.
        LeaderboardCollection lc = getLeaderboard(leaderboardId, leaderboardPrefix);
        for (int i = 0; i < 3; ++i)
        {
            lc.leaderboards[i].requestTimestamp = Time.time;
        }
        if (SteamManager.Initialized)
        {
            // Queues one download per board type; results land in this collection during later
            // update calls.
            LeaderboardsSteamBackend.downloadScore((ulong)leaderboardId, leaderboardPrefix);
        }
    }

    public static void downloadReplay(Score score)
    {
        if (SteamManager.Initialized)
        {
            LeaderboardsSteamBackend.downloadScoreReplay(score);
        }
    }

    public static void submitLevelScore(int level, string name, int scoreMilliseconds, int mutator, MonoBehaviour behaviour, byte[] data, byte[] replay)
    {
        string prefix = "level";
        if (mutator != 0)
        {
            prefix = getLeaderboardPrefix(LEADERBOARD_TYPE_LEVEL, false, mutator);
        }

        submitScore(level, prefix, name, scoreMilliseconds, behaviour, data, replay);
    }

    public static void submitZoneScore(int zone, bool beers, int mutator, bool hardcore,string name, int scoreMilliseconds, MonoBehaviour behaviour)
    {
        string prefix = getLeaderboardPrefix(LEADERBOARD_TYPE_ZONE, beers, mutator);
        
        // Hardcore runs attach a fixed four-byte array as score data, which the Steam upload path
        // sends without encoding because of its length.
        submitScore(zone, prefix, name, scoreMilliseconds, behaviour, hardcore ? new byte[] { 0x42, 0x42, 0x42, 0x42 } : null, null);
    }

    public static void submitGameScore(bool beers, int mutator, bool hardcore, string name, int scoreMilliseconds, MonoBehaviour behaviour)
    {
        string prefix = getLeaderboardPrefix(LEADERBOARD_TYPE_GAME, beers, mutator);

        submitScore(0, prefix, name, scoreMilliseconds, behaviour, hardcore ? new byte[] { 0x42, 0x42, 0x42, 0x42 } : null, null);
    }

    public static void submitEndlessScore(string name, int scoreMilliseconds, MonoBehaviour behaviour)
    {
        string prefix = getLeaderboardPrefix(LEADERBOARD_TYPE_ENDLESS);

        // Endless scores are exempt from the Steam backend's 500 ms minimum.
        submitScore(0, prefix, name, scoreMilliseconds, behaviour);
    }

    public static void submitWorkshopLevelScore(ulong levelId, ulong levelRevision, string name, int scoreMilliseconds, MonoBehaviour behaviour, byte[] data, byte[] replay)
    {
        // Skips submitScore and the 500 ms minimum; a nonzero revision names the board by both
        // level id and revision.
        if (SteamManager.Initialized)
        {
            LeaderboardsSteamBackend.uploadScoreWorkshop(levelId, levelRevision, LEADERBOARD_TYPE_WORKSHOP, scoreMilliseconds, data, replay);
        }
    }

    private static void submitScore(int leaderboardId, string leaderboardPrefix, string name, int scoreMilliseconds, MonoBehaviour behaviour, byte[] data = null, byte[] replay = null)
    {
        if (SteamManager.Initialized)
        {
            LeaderboardsSteamBackend.uploadScore((ulong)leaderboardId, leaderboardPrefix, scoreMilliseconds, data, replay);
        }
    }

    /// <summary>
    /// Mutators 1 to 5 map to fixed suffixes; 0 and any other value give an empty string, so such
    /// scores share the unmutated board.
    /// </summary>
    private static string getMutatorPrefix(int mutator)
    {
        string mutatorPrefix = string.Empty;
        if (mutator == 1)
        {
            mutatorPrefix = "-teleport";
        }
        else if (mutator == 2)
        {
            mutatorPrefix = "-gravity";
        }
        else if (mutator == 3)
        {
            mutatorPrefix = "-spawn";
        }
        else if (mutator == 4)
        {
            mutatorPrefix = "-roar";
        }
        else if (mutator == 5)
        {
            mutatorPrefix = "-rocket";
        }
        return mutatorPrefix;
    }

    /// <summary>
    /// Suffix order is beers then mutator: ("game", true, 4) gives "game-beers-roar", and callers
    /// then add the id, e.g. "game-beers-roar0".
    /// </summary>
    private static string getLeaderboardPrefix(string prefix, bool beers = false, int mutator = 0)
    {
        string leaderboardPrefix = prefix;
        if (beers)
        {
            leaderboardPrefix += "-beers";
        }
        leaderboardPrefix += getMutatorPrefix(mutator);
        return leaderboardPrefix;
    }

    public static void flushData()
    {
    }

    /// <summary>
    /// Pumps the Steam request queues; queued uploads and downloads only progress while this is
    /// called repeatedly.
    /// </summary>
    public static void updateGeneric()
    {
        if (SteamManager.Initialized)
        {
            LeaderboardsSteamBackend.update();
        }
    }
}
