/*
 * Draws the icons of the level editor's shortcut help with Unity's immediate-mode GUI. init loads
 * the eight textures from Resources once; each draw_ method then tints GUI.color, draws its
 * texture at the stored position plus the caller's offsets, and puts the previous color back.
 * Positions and sizes are public static fields that every draw call reads afresh, so changing one
 * at runtime moves the icon on the next frame. init has to run before any draw_ call, because
 * until then the texture fields hold nothing.
 */
using UnityEngine;

/// <summary>
/// One row of the editor's shortcut help: the binding icons on the left (drawn with offsets per
/// binding and row) and the text slot. Coordinates are in the 1920x1080 layout; the caller sets the
/// GUI matrix.
/// </summary>
public class LevelEditorHelpPsd
{
    /// <summary>
    /// Set before anything is loaded, so a repeated init returns at once and the textures are
    /// loaded a single time.
    /// </summary>
    private static bool inited = false;

    static public Texture lmb;
    static public Texture rmb;
    static public Texture scrollWheel;
    static public Texture keycap;
    static public Texture arrowUp;
    static public Texture arrowDown;
    static public Texture arrowLeft;
    static public Texture arrowRight;

    /// <summary>
    /// Resources.Load returns null when no asset exists at the path, and the matching field then
    /// stays null.
    /// </summary>
    public static void init()
    {
        if (inited)
        {
            return;
        }
        inited = true;

        lmb = Resources.Load<Texture>("LevelEditorHelpPsd/lmb");
        rmb = Resources.Load<Texture>("LevelEditorHelpPsd/rmb");
        scrollWheel = Resources.Load<Texture>("LevelEditorHelpPsd/scrollWheel");
        keycap = Resources.Load<Texture>("LevelEditorHelpPsd/keycap");
        arrowUp = Resources.Load<Texture>("LevelEditorHelpPsd/arrowUp");
        arrowDown = Resources.Load<Texture>("LevelEditorHelpPsd/arrowDown");
        arrowLeft = Resources.Load<Texture>("LevelEditorHelpPsd/arrowLeft");
        arrowRight = Resources.Load<Texture>("LevelEditorHelpPsd/arrowRight");
    }

    public static void draw_lmb(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        // Saving and restoring GUI.color keeps the tint from carrying over into later GUI calls in
        // the same pass. The defaults (white, alpha 1) draw the texture in its own colors.
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        // The offsets shift the icon from its base position. For example, draw_lmb(0, 60) draws a
        // 40x50 icon at (100, 150), one 60-unit row below the base row.
        GUI.DrawTexture(new Rect(lmb_x + offsetX, lmb_y + offsetY, lmb_width, lmb_height), lmb);
        GUI.color = originalColor;
    }

    public static void draw_rmb(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(rmb_x + offsetX, rmb_y + offsetY, rmb_width, rmb_height), rmb);
        GUI.color = originalColor;
    }

    public static void draw_scrollWheel(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(scrollWheel_x + offsetX, scrollWheel_y + offsetY, scrollWheel_width, scrollWheel_height), scrollWheel);
        GUI.color = originalColor;
    }

    public static void draw_keycap(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(keycap_x + offsetX, keycap_y + offsetY, keycap_width, keycap_height), keycap);
        GUI.color = originalColor;
    }

    public static void draw_arrowUp(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(arrowUp_x + offsetX, arrowUp_y + offsetY, arrowUp_width, arrowUp_height), arrowUp);
        GUI.color = originalColor;
    }

    public static void draw_arrowDown(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(arrowDown_x + offsetX, arrowDown_y + offsetY, arrowDown_width, arrowDown_height), arrowDown);
        GUI.color = originalColor;
    }

    public static void draw_arrowLeft(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(arrowLeft_x + offsetX, arrowLeft_y + offsetY, arrowLeft_width, arrowLeft_height), arrowLeft);
        GUI.color = originalColor;
    }

    public static void draw_arrowRight(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(arrowRight_x + offsetX, arrowRight_y + offsetY, arrowRight_width, arrowRight_height), arrowRight);
        GUI.color = originalColor;
    }

    /// <summary>
    /// The text column starts at x 440, to the right of the icons at x 100 to 170. It shares the
    /// icon row's y of 90 and height of 50, so the text lines up with the bindings drawn with the
    /// same offsetY.
    /// </summary>
    static public Rect textSlot_rect = new Rect(440, 90, 460, 50);

    static public float lmb_x = 100;
    static public float lmb_y = 90;
    static public float lmb_width = 40;
    static public float lmb_height = 50;
    /// <summary>
    /// The draw_ methods read the separate x, y, width and height fields and not this Rect.
    /// Changing only lmb_rect therefore does not move the drawn icon; the same holds for the other
    /// _rect fields.
    /// </summary>
    static public Rect lmb_rect = new Rect(100, 90, 40, 50);

    static public float rmb_x = 100;
    static public float rmb_y = 90;
    static public float rmb_width = 40;
    static public float rmb_height = 50;
    static public Rect rmb_rect = new Rect(100, 90, 40, 50);

    static public float scrollWheel_x = 100;
    static public float scrollWheel_y = 90;
    static public float scrollWheel_width = 40;
    static public float scrollWheel_height = 50;
    static public Rect scrollWheel_rect = new Rect(100, 90, 40, 50);

    static public float keycap_x = 100;
    static public float keycap_y = 90;
    /// <summary>
    /// The keycap is 70 wide, against 40 for the mouse icons, and it starts at the same x of 100.
    /// </summary>
    static public float keycap_width = 70;
    static public float keycap_height = 50;
    static public Rect keycap_rect = new Rect(100, 90, 70, 50);

    /// <summary>
    /// The arrows are placed inside the keycap. A 40x40 arrow at (115, 95) has its centre at (135,
    /// 115), which is the centre of the 70x50 keycap at (100, 90). Moving the keycap without moving
    /// the arrows breaks this alignment.
    /// </summary>
    static public float arrowUp_x = 115;
    static public float arrowUp_y = 95;
    static public float arrowUp_width = 40;
    static public float arrowUp_height = 40;

    static public float arrowDown_x = 115;
    static public float arrowDown_y = 95;
    static public float arrowDown_width = 40;
    static public float arrowDown_height = 40;

    static public float arrowLeft_x = 115;
    static public float arrowLeft_y = 95;
    static public float arrowLeft_width = 40;
    static public float arrowLeft_height = 40;

    static public float arrowRight_x = 115;
    static public float arrowRight_y = 95;
    static public float arrowRight_width = 40;
    static public float arrowRight_height = 40;
}
