using System;

/// <summary>
/// Progress on a workshop level, kept per level id; a new revision starts from empty data.
/// </summary>
[Serializable]
public class WorkshopLevelData {
    public ulong levelId;
    public ulong levelRev;
    public LevelData levelData;
}
