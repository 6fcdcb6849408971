/// <summary>
/// The Steam ids of the players knighted by the developers; the main menu greets each by name.
/// A knighted account has the butt-first finish of level 118.
/// </summary>
public class SeumKnights {
    public const ulong MattyInce3131 = 76561197960265729ul;
    public const ulong chrisstar123 = 76561197960265730ul;
    public const ulong ElSpermador = 76561197960265731ul;
    public const ulong WWedeadman = 76561197960265732ul;
    public const ulong KingOreO = 76561197960265733ul;
    public const ulong Gentle = 76561197960265734ul;
    public const ulong BLK = 76561197960265735ul;
    public const ulong Maniax = 76561197960265736ul;
    public const ulong Fateless = 76561197960265737ul;

    /// <summary>
    /// Knights the player: sets the flag that the knights' greeting checks, and saves.
    /// </summary>
    static public void knightPlayer() {
        Accounts.current.levels[118].buttFirst = true;
        Accounts.flushGameData();
    }
}
