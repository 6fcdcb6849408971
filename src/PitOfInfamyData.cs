using System;
using UnityEngine;

/// <summary>
/// The final boards of the past leaderboard seasons (1 to 7; season 8 is live), shown in the Pit
/// of Fame. Per season, in order: individual levels, speedruns, endless mode. The results come
/// from Resources/PitOfInfamy/Seasons.txt, which gives each of the seven seasons its three boards.
/// </summary>
public class PitOfInfamyData {
    const int SEASON_COUNT = 7;

    [Serializable]
    public class SeasonsFile {
        public Season[] seasons;
    }

    [Serializable]
    public class Season {
        public Board[] boards;
    }

    /// <summary>
    /// Each score gives name, time (metres on the endless board) and place.
    /// </summary>
    [Serializable]
    public class Board {
        public Score[] scores;
    }

    static public Leaderboard[][] leaderboards = load();

    static public Leaderboard[][] load() {
        TextAsset textAsset = Resources.Load<TextAsset>("PitOfInfamy/Seasons");
        SeasonsFile file = JsonUtility.FromJson<SeasonsFile>(textAsset.text);
        var seasons = new Leaderboard[SEASON_COUNT][];
        for (int season = 0; season < SEASON_COUNT; season++) {
            seasons[season] = new Leaderboard[3];
            for (int board = 0; board < 3; board++) {
                Score[] given = file.seasons[season].boards[board].scores;
                var leaderboard = new Leaderboard();
                leaderboard.count = Mathf.Min(given.Length, Leaderboard.MAX_SCORES);
                for (int i = 0; i < Leaderboard.MAX_SCORES; i++) {
                    leaderboard.scores[i] = i < leaderboard.count ? given[i] : new Score();
                }
                seasons[season][board] = leaderboard;
            }
        }
        return seasons;
    }
}
