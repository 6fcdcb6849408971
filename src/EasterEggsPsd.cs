/*
 * Loads one backing texture once and draws it tinted at a fixed rectangle; init fills the texture
 * first, and the three line rectangles are only areas, with nothing drawn for them here.
 */
using UnityEngine;

/// <summary>
/// The helliku sign: a dark backing and three text lines, line 3 on top. Coordinates are in the
/// 1920x1080 layout; the caller sets the GUI matrix.
/// </summary>
public class EasterEggsPsd
{
    private static bool inited = false;

    static public Texture hellikuSign_backgroundBlack;

    public static void init()
    {
        if (inited)
        {
            return;
        }
        inited = true;

        hellikuSign_backgroundBlack = Resources.Load<Texture>("EasterEggsPsd/hellikuSign_backgroundBlack");
    }

    public static void draw_hellikuSign_backgroundBlack(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(hellikuSign_backgroundBlack_x + offsetX, hellikuSign_backgroundBlack_y + offsetY, hellikuSign_backgroundBlack_width, hellikuSign_backgroundBlack_height), hellikuSign_backgroundBlack);
        GUI.color = originalColor;
    }

    /// <summary>
    /// The backing spans y 180 to 480, 20 beyond the lines' span of 200 to 460.
    /// </summary>
    static public float hellikuSign_backgroundBlack_x = 560;
    static public float hellikuSign_backgroundBlack_y = 180;
    static public float hellikuSign_backgroundBlack_width = 800;
    static public float hellikuSign_backgroundBlack_height = 300;

    static public Rect hellikuSign_line1_area_rect = new Rect(600, 380, 720, 80);

    static public Rect hellikuSign_line2_area_rect = new Rect(600, 290, 720, 80);

    static public Rect hellikuSign_line3_area_rect = new Rect(600, 200, 720, 80);
}
