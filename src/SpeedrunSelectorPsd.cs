/*
 * Loads three textures from Resources on the first init call, then draws each as a tinted quad at
 * a position held in public static fields, which every draw reads anew. The textures are set only
 * by init, so init has to run before any draw_ method. Each draw_ method sets GUI.color, draws,
 * then restores the previous colour, so later GUI calls are untouched. The Rect fields at the end
 * only give the layout areas for controls drawn elsewhere.
 */
using UnityEngine;

/// <summary>
/// The speedrun selector: a darkened background, the settings box on the left and the scores panel
/// on the right (where the leaderboard is drawn). Coordinates are in the 1920x1080 layout; the
/// caller sets the GUI matrix.
/// </summary>
public class SpeedrunSelectorPsd
{
    private static bool inited = false;

    static public Texture darkBackground;
    static public Texture demoScores;
    static public Texture box;

    public static void init()
    {
        // Later calls return here, so each texture is loaded only once.
        if (inited)
        {
            return;
        }
        inited = true;

        darkBackground = Resources.Load<Texture>("SpeedrunSelectorPsd/darkBackground");
        demoScores = Resources.Load<Texture>("SpeedrunSelectorPsd/demoScores");
        box = Resources.Load<Texture>("SpeedrunSelectorPsd/box");
    }

    public static void draw_darkBackground(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        // r, g and b multiply the texture's colour and alpha fades it; for example, alpha 0.5
        // draws it half transparent.
        GUI.color = new Color(r, g, b, alpha);
        // Offsets shift the stored position; for example, offsetX 10 draws the background at x 10.
        GUI.DrawTexture(new Rect(darkBackground_x + offsetX, darkBackground_y + offsetY, darkBackground_width, darkBackground_height), darkBackground);
        GUI.color = originalColor;
    }

    public static void draw_demoScores(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(demoScores_x + offsetX, demoScores_y + offsetY, demoScores_width, demoScores_height), demoScores);
        GUI.color = originalColor;
    }

    public static void draw_box(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(box_x + offsetX, box_y + offsetY, box_width, box_height), box);
        GUI.color = originalColor;
    }

    static public float darkBackground_x = 0;
    static public float darkBackground_y = 0;
    static public float darkBackground_width = 1920;
    static public float darkBackground_height = 1080;

    static public float demoScores_x = 1158;
    static public float demoScores_y = 240;
    static public float demoScores_width = 554;
    static public float demoScores_height = 699;

    static public float box_x = 200;
    static public float box_y = 140;
    static public float box_width = 900;
    static public float box_height = 820;

    /// <summary>
    /// These areas sit inside the box, which spans x 200 to 1100; for example, 250 + 800 leaves a
    /// 50-pixel margin on both sides.
    /// </summary>
    static public Rect modeTitle_area_rect = new Rect(250, 165, 800, 100);

    static public Rect zones_area_rect = new Rect(250, 330, 800, 60);

    static public Rect selectionHint_area_rect = new Rect(250, 400, 800, 50);

    static public Rect beerCheckbox_area_rect = new Rect(300, 470, 700, 55);

    static public Rect hardcoreCheckbox_area_rect = new Rect(300, 535, 700, 55);

    static public Rect hardcoreHint_area_rect = new Rect(250, 650, 800, 60);

    static public Rect mutators_area_rect = new Rect(484, 745, 332, 60);

    static public Rect buttonBack_rect = new Rect(366, 810, 284, 141);

    /// <summary>
    /// Play starts where Back ends (366 + 284 = 650), and the pair spans 366 to 934, centred on the
    /// box's middle at 650.
    /// </summary>
    static public Rect buttonPlay_rect = new Rect(650, 810, 284, 141);
}
