using UnityEngine;

/// <summary>
/// The editor's escape dialog: a centred box with four buttons in two rows. Coordinates are in the
/// 1920x1080 layout; the caller sets the GUI matrix.
/// </summary>
public class LevelEditorQuitDialogPsd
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

        box = Resources.Load<Texture>("LevelEditorQuitDialogPsd/box");
    }

    public static void draw_box(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(box_x + offsetX, box_y + offsetY, box_width, box_height), box);
        GUI.color = originalColor;
    }

    static public float box_x = 610;
    static public float box_y = 290;
    static public float box_width = 700;
    static public float box_height = 500;

    static public Rect buttonClose_rect = new Rect(660, 340, 284, 141);

    static public Rect buttonDiscard_rect = new Rect(976, 340, 284, 141);

    static public Rect buttonSave_rect = new Rect(660, 560, 284, 141);

    static public Rect buttonSaveAndExit_rect = new Rect(976, 560, 284, 141);
}
