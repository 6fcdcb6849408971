/// <summary>
/// Counters kept on the current level's saved data (Game.getCurrentLevelData()).
/// </summary>
public class SeumStats {
    static public void increaseDeaths() {
        Game.getCurrentLevelData().timesDied++;
    }

    static public void increaseFinish() {
        Game.getCurrentLevelData().timesFinished++;
    }
}
