using System;

/// <summary>
/// The player's saved progress on one level. A class, so that callers change the account's entry
/// in place. Scores are whole milliseconds.
/// </summary>
[Serializable]
public class LevelData {
    public bool finished = false;
    public bool tauntFound = false;
    public bool buttFirst = false;
    public bool peakFound = false;

    /// <summary>
    /// Best time; -1 until the level is finished.
    /// </summary>
    public int score = -1;

    /// <summary>
    /// Time of the last attempt; -1 after a death.
    /// </summary>
    public int lastScore = -1;

    /// <summary>
    /// -1 no skull, 1 normal skull, 2 uber skull.
    /// </summary>
    public int skullWonTier = -1;

    /// <summary>
    /// Bit 1: the level's helliku ritual was performed.
    /// </summary>
    public int tauntExtended = 0;

    public int timesDied = 0;
    public int timesFinished = 0;
    public int timesReset = 0;
    public int timesStarted = 0;
}
