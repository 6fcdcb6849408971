/// <summary>
/// Cosmetic mod flags: the crosshair colour (the first set CrossColor wins, else white) and the
/// projectile trail colour (the first set Trail flag wins). All off by default.
/// </summary>
public static class ModLoader {
    static public bool CrossColor1 = false;
    static public bool CrossColor2 = false;
    static public bool CrossColor3 = false;
    static public bool CrossColor4 = false;
    static public bool CrossColor5 = false;
    static public bool CrossColor6 = false;
    static public bool CrossColor7 = false;
    static public bool CrossColor8 = false;
    static public bool CrossColor9 = false;

    static public bool TrailRed = false;
    static public bool TrailYellow = false;
    static public bool TrailBlue = false;
    static public bool TrailGreen = false;
    static public bool TrailBlack = false;
    static public bool TrailMagenta = false;
    static public bool TrailWhite = false;
    static public bool TrailLerp1 = false;
    static public bool TrailLerp2 = false;
    static public bool TrailLerp3 = false;
    static public bool TrailLerp4 = false;
    static public bool TrailLerp5 = false;
    static public bool TrailLerp6 = false;
}
