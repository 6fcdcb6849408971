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
    static public string box_value = "";
    static public Rect box_rect = new Rect(610, 290, 700, 500);

    static public float buttonClose_x = 660;
    static public float buttonClose_y = 340;
    static public float buttonClose_width = 284;
    static public float buttonClose_height = 141;
    static public string buttonClose_value = "";
    static public Rect buttonClose_rect = new Rect(660, 340, 284, 141);

    static public float buttonDiscard_x = 976;
    static public float buttonDiscard_y = 340;
    static public float buttonDiscard_width = 284;
    static public float buttonDiscard_height = 141;
    static public string buttonDiscard_value = "";
    static public Rect buttonDiscard_rect = new Rect(976, 340, 284, 141);

    static public float buttonSave_x = 660;
    static public float buttonSave_y = 560;
    static public float buttonSave_width = 284;
    static public float buttonSave_height = 141;
    static public string buttonSave_value = "";
    static public Rect buttonSave_rect = new Rect(660, 560, 284, 141);

    static public float buttonSaveAndExit_x = 976;
    static public float buttonSaveAndExit_y = 560;
    static public float buttonSaveAndExit_width = 284;
    static public float buttonSaveAndExit_height = 141;
    static public string buttonSaveAndExit_value = "";
    static public Rect buttonSaveAndExit_rect = new Rect(976, 560, 284, 141);
}
