/*
 * Loads five credits-screen textures once and draws each at a fixed rectangle in the 1920x1080
 * layout. The draw_ methods read the texture fields that init fills, so init comes first. Each
 * draw_ method sets GUI.color to the given tint, draws one texture at its stored rectangle moved
 * by the offset, then puts the previous colour back. The position fields are public statics, so a
 * caller can move an element by changing them.
 */
using UnityEngine;

/// <summary>
/// The credits screen: background, the credits sheet, title, and the pine and head in the
/// bottom-right corner. Coordinates are in the 1920x1080 layout; the caller sets the GUI matrix.
/// </summary>
public class CreditsPsd
{
    /// <summary>
    /// Set before the textures load, so a second init call returns at once and never reloads them.
    /// </summary>
    private static bool inited = false;

    static public Texture background;
    static public Texture pine;
    static public Texture headup;
    static public Texture credits;
    static public Texture title;

    public static void init()
    {
        if (inited)
        {
            return;
        }
        inited = true;

        background = Resources.Load<Texture>("CreditsPsd/background");
        pine = Resources.Load<Texture>("CreditsPsd/pine");
        headup = Resources.Load<Texture>("CreditsPsd/headup");
        credits = Resources.Load<Texture>("CreditsPsd/credits");
        title = Resources.Load<Texture>("CreditsPsd/title");
    }

    public static void draw_background(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        // The previous tint is saved and put back after drawing because GUI.color tints every GUI
        // draw that follows; the same steps repeat in each draw_ method.
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(background_x + offsetX, background_y + offsetY, background_width, background_height), background);
        GUI.color = originalColor;
    }

    public static void draw_pine(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(pine_x + offsetX, pine_y + offsetY, pine_width, pine_height), pine);
        GUI.color = originalColor;
    }

    public static void draw_headup(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(headup_x + offsetX, headup_y + offsetY, headup_width, headup_height), headup);
        GUI.color = originalColor;
    }

    public static void draw_credits(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(credits_x + offsetX, credits_y + offsetY, credits_width, credits_height), credits);
        GUI.color = originalColor;
    }

    public static void draw_title(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(title_x + offsetX, title_y + offsetY, title_width, title_height), title);
        GUI.color = originalColor;
    }

    static public float background_x = 0;
    static public float background_y = 0;
    static public float background_width = 1920;
    static public float background_height = 1080;

    /// <summary>
    /// Pine and head share a bottom edge: 815 + 183 and 828 + 170 are both 998. The pine ends at x
    /// 1800, 120 from the right edge.
    /// </summary>
    static public float pine_x = 1688;
    static public float pine_y = 815;
    static public float pine_width = 112;
    static public float pine_height = 183;

    static public float headup_x = 1568;
    static public float headup_y = 828;
    static public float headup_width = 80;
    static public float headup_height = 170;

    /// <summary>
    /// Credits and title are centred horizontally: (1920 - 1000) / 2 = 460 and (1920 - 800) / 2 =
    /// 560.
    /// </summary>
    static public float credits_x = 460;
    static public float credits_y = 190;
    static public float credits_width = 1000;
    static public float credits_height = 640;

    static public float title_x = 560;
    static public float title_y = 40;
    static public float title_width = 800;
    static public float title_height = 130;

    /// <summary>
    /// A rectangle only, with no texture or draw method in this class; its centre x, 818 + 284 / 2,
    /// is 960, the middle of the screen.
    /// </summary>
    static public Rect buttonBack_rect = new Rect(818, 908, 284, 141);
}
