using Steamworks;

/// <summary>
/// The player's Steam session: id, name, achievements and stats. Everything is a no-op while
/// Steam is not running.
/// </summary>
public class SeumSteam {
    static public bool initialized = false;
    static public ulong userId = 0;
    static public string playerName = "";

    /// <summary>
    /// Safe to call more than once.
    /// </summary>
    static public void init() {
        initialized = SteamManager.Initialized;
        if (!initialized) return;

        userId = SteamUser.GetSteamID().m_SteamID;
        playerName = SteamFriends.GetPersonaName();
    }

    static public void saveAchievement(string name) {
        if (!initialized) return;

        SteamUserStats.SetAchievement(name);
        SteamUserStats.StoreStats();
    }

    static public void increaseStat(string name, int amount) {
        if (!initialized) return;

        int value;
        SteamUserStats.GetStat(name, out value);
        SteamUserStats.SetStat(name, value + amount);
        SteamUserStats.StoreStats();
    }

    /// <summary>
    /// Grants the achievements that the saved account already qualifies for, e.g. progress made
    /// while Steam was not running.
    /// </summary>
    static public void checkForPreviouslyGainedAchievements() {
        if (!initialized) return;

        var account = Accounts.current;
        if (account.playTime > 237600ul) saveAchievement("Playtime66h");
        if (account.fireballsShotCount >= 666) saveAchievement("Fire666times");
        if (account.jumpCount >= 666) saveAchievement("Jump666times");
        if (account.powerupsPickedUp == Accounts.POWERUP_PICKED_ALL) saveAchievement("AllPowers");
        if (account.killedBy == Accounts.KILLED_BY_ALL) saveAchievement("DieDifferently");
        if (account.skullsUber > 0) saveAchievement("FirstUber");
        if (account.levels[199].timesDied >= 66) saveAchievement("Endless66");
        if (LevelSelector.allBeersCollected()) saveAchievement("AllBeers");
        if (LevelSelector.allUbersWonAndBeersCollected()) saveAchievement("HundredPercent");
        if (LevelSelector.allHellikuRitualsPerformed()) saveAchievement("AllHeliku");
    }
}
