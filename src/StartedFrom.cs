/// <summary>
/// Where a level was started from. DEFAULT (0) is the campaign: the menus set it, and code compares
/// with 0 for it. MAIN_MENU is another name for the same value.
/// </summary>
public enum StartedFrom {
    DEFAULT = 0,
    MAIN_MENU = DEFAULT,
    LEVEL_EDITOR,
    WORKSHOP
}
