/// <summary>
/// Index into LeaderboardCollection.leaderboards; the values match the LEADERBOARDS_TYPE_*
/// constants of LeaderboardsBackend.
/// </summary>
public enum LeaderboardType {
    GLOBAL = 0,
    FRIENDS = 2
}
