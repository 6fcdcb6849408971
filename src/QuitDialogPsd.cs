using UnityEngine;

/// <summary>
/// A centred yes/no dialog: the box, a title line and the two buttons side by side. Coordinates are
/// in the 1920x1080 layout; the caller sets the GUI matrix.
/// </summary>
public class QuitDialogPsd
{
    private static bool inited = false;

    static public Texture box;

    public static void init()
    {
        if (inited)
        {
            return;
        }
        inited = true;

        box = Resources.Load<Texture>("QuitDialogPsd/box");
    }

    public static void draw_box(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(box_x + offsetX, box_y + offsetY, box_width, box_height), box);
        GUI.color = originalColor;
    }

    static public float box_x = 560;
    static public float box_y = 340;
    static public float box_width = 800;
    static public float box_height = 400;
    static public string box_value = "";
    static public Rect box_rect = new Rect(560, 340, 800, 400);

    static public float title_area_x = 600;
    static public float title_area_y = 370;
    static public float title_area_width = 720;
    static public float title_area_height = 150;
    static public string title_area_value = "";
    static public Rect title_area_rect = new Rect(600, 370, 720, 150);

    static public float yes_x = 668;
    static public float yes_y = 560;
    static public float yes_width = 284;
    static public float yes_height = 141;
    static public string yes_value = "";
    static public Rect yes_rect = new Rect(668, 560, 284, 141);

    static public float no_x = 968;
    static public float no_y = 560;
    static public float no_width = 284;
    static public float no_height = 141;
    static public string no_value = "";
    static public Rect no_rect = new Rect(968, 560, 284, 141);
}
