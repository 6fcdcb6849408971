/// <summary>
/// Where a level was started from. DEFAULT (0) is the campaign: the menus set it, and code compares
/// with 0 for it. MAIN_MENU is the same value (Game's default and getCurrentLevelData use that name
/// for the campaign).
/// </summary>
public enum StartedFrom {
    DEFAULT = 0,
    MAIN_MENU = DEFAULT,
    LEVEL_EDITOR,
    WORKSHOP
}
