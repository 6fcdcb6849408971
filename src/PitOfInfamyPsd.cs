/*
 * Loads three textures once and draws a fixed screen layout with Unity's immediate-mode GUI: a
 * full-size background, three tinted empty boxes, a back button and a season selector image. Each
 * element has public position and size fields that its draw method reads, plus an offset and a
 * color tint that apply only to that call. init must run before drawing. button_buttonBack is the
 * one element that also reacts to mouse input.
 */
using UnityEngine;

public class PitOfInfamyPsd
{
    /// <summary>
    /// Guards init so the Resources lookups happen only once; it is never set back to false here,
    /// so later init calls keep the first loaded textures.
    /// </summary>
    private static bool inited = false;

    /// <summary>
    /// These stay null until init runs, and Resources.Load also yields null when no asset exists at
    /// a path, so a draw method may be handed a null texture.
    /// </summary>
    static public Texture background;
    static public Texture buttonBack;
    static public Texture seasonSelector;

    public static void init()
    {
        if (inited)
        {
            return;
        }
        inited = true;

        // Paths are relative to a Resources folder and carry no file extension, as Resources.Load
        // expects.
        background = Resources.Load<Texture>("PitOfInfamyPsd/background");
        buttonBack = Resources.Load<Texture>("PitOfInfamyPsd/buttonBack");
        seasonSelector = Resources.Load<Texture>("PitOfInfamyPsd/seasonSelector");
    }

    /// <summary>
    /// With all defaults this draws the background untinted at (0,0) with size 1920×1080, covering
    /// the whole layout space.
    /// </summary>
    public static void draw_background(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        // GUI.color is global state that tints everything drawn after it, so it is saved and
        // restored to keep this tint from leaking into later controls.
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(background_x + offsetX, background_y + offsetY, background_width, background_height), background);
        GUI.color = originalColor;
    }

    /// <summary>
    /// Draws an empty GUI.Box, so its look comes from the current skin's box style multiplied by
    /// the tint.
    /// </summary>
    public static void draw_individual_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(individual_area_x + offsetX, individual_area_y + offsetY, individual_area_width, individual_area_height), "");
        GUI.color = originalColor;
    }

    /// <summary>
    /// Same size as the other two areas but set 39 pixels higher: y is 189 here, against 228 for
    /// the individual and endless areas.
    /// </summary>
    public static void draw_speedrun_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(speedrun_area_x + offsetX, speedrun_area_y + offsetY, speedrun_area_width, speedrun_area_height), "");
        GUI.color = originalColor;
    }

    public static void draw_endless_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(endless_area_x + offsetX, endless_area_y + offsetY, endless_area_width, endless_area_height), "");
        GUI.color = originalColor;
    }

    public static void draw_buttonBack(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(buttonBack_x + offsetX, buttonBack_y + offsetY, buttonBack_width, buttonBack_height), buttonBack);
        GUI.color = originalColor;
    }

    /// <summary>
    /// Draws the back button on Repaint. On a left mouse press inside it, it returns true for that
    /// one event, and for any other event it returns false. Call it from OnGUI on every pass, using
    /// the same offset for drawing and clicking.
    /// </summary>
    public static bool button_buttonBack(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        // Requesting a control id on every event keeps IMGUI's id sequence stable between the
        // Layout and Repaint passes, and lets GetTypeForControl filter the event for this control.
        var controlID = GUIUtility.GetControlID(FocusType.Passive);
        var eventType = Event.current.GetTypeForControl(controlID);

        bool ret = false;

        if (eventType == EventType.Repaint)
        {
            draw_buttonBack(offsetX, offsetY, alpha, r, g, b);
        }
        else if (eventType == EventType.MouseDown)
        {
            // Hit testing reads buttonBack_rect, not the _x/_y/_width/_height fields that drawing
            // uses, so moving the button needs both updated. With offsetX 10 the clickable x range
            // becomes 825 to 1109.
            Rect trigger = new Rect(buttonBack_rect);

            trigger.x += offsetX;
            trigger.y += offsetY;

            // Button 0 is the left mouse button, and the tested point comes from
            // GameCursor.position rather than Event.current.mousePosition.
            if (Event.current.button == 0 &&
                trigger.Contains(GameCursor.position))
            {
                ret = true;
                // GUI.changed lets enclosing code see that input happened, and Use marks the event
                // consumed so controls handled later in this pass ignore the same click.
                GUI.changed = true;
                Event.current.Use();
            }
        }
        return ret;
    }

    public static void draw_seasonSelector(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(seasonSelector_x + offsetX, seasonSelector_y + offsetY, seasonSelector_width, seasonSelector_height), seasonSelector);
        GUI.color = originalColor;
    }

    /// <summary>
    /// Draws each element in a fixed order with default offset and tint. Later draws cover earlier
    /// ones, so the background goes first. The back button is only drawn here and is not
    /// hit-tested.
    /// </summary>
    public static void draw_document()
    {
        draw_background();
        draw_individual_area();
        draw_speedrun_area();
        draw_endless_area();
        draw_buttonBack();
        draw_seasonSelector();

    }

    /// <summary>
    /// Pixel layout in a 1920×1080 space, the background's size. Each _rect holds the same numbers
    /// as its x, y, width and height only as start values, and assigning one does not update the
    /// other.
    /// </summary>
    static public float background_x = 0;
    static public float background_y = 0;
    static public float background_width = 1920;
    static public float background_height = 1080;
    static public string background_value = "";
    static public Rect background_rect = new Rect(0, 0, 1920, 1080);

    static public float individual_area_x = 115;
    static public float individual_area_y = 228;
    static public float individual_area_width = 520;
    static public float individual_area_height = 699;
    static public string individual_area_value = "";
    static public Rect individual_area_rect = new Rect(115, 228, 520, 699);

    static public float speedrun_area_x = 687;
    static public float speedrun_area_y = 189;
    static public float speedrun_area_width = 520;
    static public float speedrun_area_height = 699;
    static public string speedrun_area_value = "";
    static public Rect speedrun_area_rect = new Rect(687, 189, 520, 699);

    static public float endless_area_x = 1249;
    static public float endless_area_y = 228;
    static public float endless_area_width = 520;
    static public float endless_area_height = 699;
    static public string endless_area_value = "";
    static public Rect endless_area_rect = new Rect(1249, 228, 520, 699);

    static public float buttonBack_x = 815;
    static public float buttonBack_y = 908;
    static public float buttonBack_width = 284;
    static public float buttonBack_height = 141;
    static public string buttonBack_value = "";
    static public Rect buttonBack_rect = new Rect(815, 908, 284, 141);

    static public float seasonSelector_x = 476;
    static public float seasonSelector_y = 35;
    static public float seasonSelector_width = 761;
    static public float seasonSelector_height = 106;
    static public string seasonSelector_value = "";
    static public Rect seasonSelector_rect = new Rect(476, 35, 761, 106);
}
