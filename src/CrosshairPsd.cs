/*
 * Loads ten crosshair textures once and draws any one of them, tinted, at its own stored
 * rectangle. The draw methods read the texture fields that init fills, so init comes first. Every
 * draw method takes the same steps: save GUI.color, set the tint from r, g, b and alpha, draw at
 * the rectangle plus the offset, then restore the colour. All ten rectangles start with equal
 * values, so drawing several crosshairs at once stacks them on the same spot.
 */
using UnityEngine;

/// <summary>
/// Crosshair shapes, each drawn centred. Coordinates are in the 1920x1080 layout; the caller sets
/// the GUI matrix.
/// </summary>
public class CrosshairPsd
{
    /// <summary>
    /// Set before the loads, so only the first init call loads; a later call returns at once, even
    /// if a texture was not found.
    /// </summary>
    private static bool inited = false;

    static public Texture crosshair1;
    static public Texture crosshair2;
    static public Texture crosshair3;
    static public Texture crosshair4;
    static public Texture crosshair5;
    static public Texture crosshair6;
    static public Texture crosshair7;
    static public Texture crosshair8;
    static public Texture crosshair9;
    static public Texture crosshair10;

    public static void init()
    {
        if (inited)
        {
            return;
        }
        inited = true;

        // Each path is the CrosshairPsd folder inside a Resources folder plus the texture's name;
        // the draw methods read these fields, so a crosshair drawn before init has a null texture
        // field.
        crosshair1 = Resources.Load<Texture>("CrosshairPsd/crosshair1");
        crosshair2 = Resources.Load<Texture>("CrosshairPsd/crosshair2");
        crosshair3 = Resources.Load<Texture>("CrosshairPsd/crosshair3");
        crosshair4 = Resources.Load<Texture>("CrosshairPsd/crosshair4");
        crosshair5 = Resources.Load<Texture>("CrosshairPsd/crosshair5");
        crosshair6 = Resources.Load<Texture>("CrosshairPsd/crosshair6");
        crosshair7 = Resources.Load<Texture>("CrosshairPsd/crosshair7");
        crosshair8 = Resources.Load<Texture>("CrosshairPsd/crosshair8");
        crosshair9 = Resources.Load<Texture>("CrosshairPsd/crosshair9");
        // Names follow the field names, so a new crosshair needs a field, a load line, a draw
        // method and four layout fields.
        crosshair10 = Resources.Load<Texture>("CrosshairPsd/crosshair10");
    }

    /// <summary>
    /// offsetX and offsetY shift the stored position without changing the size; an offset of (10,
    /// -5) draws crosshair 1 at (938, 503).
    /// </summary>
    public static void draw_crosshair1(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        // Saving and restoring GUI.color keeps the tint from carrying into GUI drawing that runs
        // after this call.
        Color originalColor = GUI.color;
        // GUI.color multiplies the texture, so r, g and b at 1 leave its own colours, and alpha 0
        // draws it fully transparent.
        GUI.color = new Color(r, g, b, alpha);
        // The Rect is built on every call from the current field values, so a change to
        // crosshair1_x takes effect at the next draw.
        GUI.DrawTexture(new Rect(crosshair1_x + offsetX, crosshair1_y + offsetY, crosshair1_width, crosshair1_height), crosshair1);
        // The colour is restored even when alpha is 0, so a hidden crosshair still leaves
        // GUI.color as it found it.
        GUI.color = originalColor;
    }

    public static void draw_crosshair2(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        // Only the texture and the four fields differ from draw_crosshair1; a change to the tint
        // or restore steps has to be repeated in all ten methods.
        GUI.DrawTexture(new Rect(crosshair2_x + offsetX, crosshair2_y + offsetY, crosshair2_width, crosshair2_height), crosshair2);
        GUI.color = originalColor;
    }

    public static void draw_crosshair3(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(crosshair3_x + offsetX, crosshair3_y + offsetY, crosshair3_width, crosshair3_height), crosshair3);
        GUI.color = originalColor;
    }

    public static void draw_crosshair4(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(crosshair4_x + offsetX, crosshair4_y + offsetY, crosshair4_width, crosshair4_height), crosshair4);
        GUI.color = originalColor;
    }

    public static void draw_crosshair5(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(crosshair5_x + offsetX, crosshair5_y + offsetY, crosshair5_width, crosshair5_height), crosshair5);
        GUI.color = originalColor;
    }

    public static void draw_crosshair6(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(crosshair6_x + offsetX, crosshair6_y + offsetY, crosshair6_width, crosshair6_height), crosshair6);
        GUI.color = originalColor;
    }

    public static void draw_crosshair7(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(crosshair7_x + offsetX, crosshair7_y + offsetY, crosshair7_width, crosshair7_height), crosshair7);
        GUI.color = originalColor;
    }

    public static void draw_crosshair8(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(crosshair8_x + offsetX, crosshair8_y + offsetY, crosshair8_width, crosshair8_height), crosshair8);
        GUI.color = originalColor;
    }

    public static void draw_crosshair9(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(crosshair9_x + offsetX, crosshair9_y + offsetY, crosshair9_width, crosshair9_height), crosshair9);
        GUI.color = originalColor;
    }

    public static void draw_crosshair10(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(crosshair10_x + offsetX, crosshair10_y + offsetY, crosshair10_width, crosshair10_height), crosshair10);
        GUI.color = originalColor;
    }

    /// <summary>
    /// 928 + 64 / 2 = 960 and 508 + 64 / 2 = 540, so the 64x64 rectangle is centred in 1920x1080.
    /// </summary>
    static public float crosshair1_x = 928;
    static public float crosshair1_y = 508;
    static public float crosshair1_width = 64;
    static public float crosshair1_height = 64;

    /// <summary>
    /// Same values as crosshair 1; each crosshair keeps its own fields, so one can be moved or
    /// resized without touching the others.
    /// </summary>
    static public float crosshair2_x = 928;
    static public float crosshair2_y = 508;
    static public float crosshair2_width = 64;
    static public float crosshair2_height = 64;

    static public float crosshair3_x = 928;
    static public float crosshair3_y = 508;
    static public float crosshair3_width = 64;
    static public float crosshair3_height = 64;

    static public float crosshair4_x = 928;
    static public float crosshair4_y = 508;
    static public float crosshair4_width = 64;
    static public float crosshair4_height = 64;

    static public float crosshair5_x = 928;
    static public float crosshair5_y = 508;
    static public float crosshair5_width = 64;
    static public float crosshair5_height = 64;

    static public float crosshair6_x = 928;
    static public float crosshair6_y = 508;
    static public float crosshair6_width = 64;
    static public float crosshair6_height = 64;

    static public float crosshair7_x = 928;
    static public float crosshair7_y = 508;
    static public float crosshair7_width = 64;
    static public float crosshair7_height = 64;

    static public float crosshair8_x = 928;
    static public float crosshair8_y = 508;
    static public float crosshair8_width = 64;
    static public float crosshair8_height = 64;

    static public float crosshair9_x = 928;
    static public float crosshair9_y = 508;
    static public float crosshair9_width = 64;
    static public float crosshair9_height = 64;

    /// <summary>
    /// Resizing a crosshair without moving its x and y by half the change shifts it off centre: a
    /// 96x96 crosshair needs x 912 and y 492.
    /// </summary>
    static public float crosshair10_x = 928;
    static public float crosshair10_y = 508;
    static public float crosshair10_width = 64;
    static public float crosshair10_height = 64;
}
