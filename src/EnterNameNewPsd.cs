using UnityEngine;

/// <summary>
/// The name entry screen's layout; the menu only prepares it. Coordinates are in the 1920x1080
/// layout; the caller sets the GUI matrix.
/// </summary>
public class EnterNameNewPsd
{
    private static bool inited = false;

    public static void init()
    {
        if (inited)
        {
            return;
        }
        inited = true;
    }
}
