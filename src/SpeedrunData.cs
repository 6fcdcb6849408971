using System;

/// <summary>
/// Saved results of one speedrun mode. Times are whole milliseconds.
/// </summary>
[Serializable]
public class SpeedrunData {
    public bool finished = false;

    /// <summary>
    /// Best time; -1 until a run is finished.
    /// </summary>
    public int score = -1;

    public int lastScore = -1;
    public int timesFinished = 0;
}
