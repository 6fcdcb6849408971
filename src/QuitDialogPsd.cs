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

    static public Rect title_area_rect = new Rect(600, 370, 720, 150);

    static public Rect yes_rect = new Rect(668, 560, 284, 141);

    static public Rect no_rect = new Rect(968, 560, 284, 141);
}
