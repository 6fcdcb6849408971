using System;
using System.Collections.Generic;

/// <summary>
/// Splits of the best run of one speedrun mode: cumulative milliseconds after each level (zone
/// runs) or each zone (full game).
/// </summary>
[Serializable]
public class SpeedrunSubscores {
    public bool finished = false;
    public List<int> scores = new List<int>();
}
