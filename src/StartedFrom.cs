/// <summary>
/// Where a level was started from. DEFAULT (0) is the campaign; MAIN_MENU is another name for it.
/// </summary>
public enum StartedFrom {
    DEFAULT = 0,
    MAIN_MENU = DEFAULT,
    LEVEL_EDITOR,
    WORKSHOP
}
