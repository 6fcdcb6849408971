/// <summary>
/// Index into LeaderboardCollection.leaderboards; the values match the LEADERBOARDS_TYPE_*
/// constants of LeaderboardsBackend.
/// </summary>
public enum LeaderboardType {
    GLOBAL = 0,
    GLOBAL_AROUND = 1,
    FRIENDS = 2
}
