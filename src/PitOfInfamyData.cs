/// <summary>
/// The final boards of the past leaderboard seasons (1 to 7; season 8 is live), shown in the Pit
/// of Fame. Per season, in order: individual levels, speedruns, endless mode. No results of past
/// seasons are kept here, so every board is empty.
/// </summary>
public class PitOfInfamyData {
    const int SEASON_COUNT = 7;

    static public Leaderboard[][] leaderboards = createBoards();

    static Leaderboard[][] createBoards() {
        var seasons = new Leaderboard[SEASON_COUNT][];
        for (int season = 0; season < SEASON_COUNT; season++) {
            seasons[season] = new Leaderboard[3];
            for (int board = 0; board < 3; board++) {
                var leaderboard = new Leaderboard();
                for (int i = 0; i < Leaderboard.MAX_SCORES; i++) {
                    leaderboard.scores[i] = new Score();
                }
                seasons[season][board] = leaderboard;
            }
        }
        return seasons;
    }
}
