using Steamworks;

/// <summary>
/// One leaderboard entry as downloaded from Steam.
/// </summary>
public struct SteamScore {
    public CSteamID id;
    public int time;
    public int place;
    public ulong replayUGC;
    public bool speedrunHardcore;
}
