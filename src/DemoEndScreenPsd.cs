/*
 * Loads nine end-screen textures once, draws each tinted at a fixed rectangle, and turns two of
 * them, the portal and the taunt, into click targets. The draws read the texture fields that init
 * fills, so init comes first. The button_ methods read Event.current, so they belong in OnGUI and
 * run once per event: on Repaint they draw through the matching draw_ method, and on a left mouse
 * press they hit-test their own stored rect. Drawing and hit-testing use separate fields, so
 * moving a picture by its _x and _y leaves its click area where it was.
 */
using UnityEngine;

/// <summary>
/// The end screen of the demo: background, the portal on the right (clickable), logo, title, the
/// middle panel with the beer, and the pine and head in the bottom-right corner. Coordinates are in
/// the 1920x1080 layout; the caller sets the GUI matrix.
/// </summary>
public class DemoEndScreenPsd
{
    /// <summary>
    /// Set before loading, so later init calls return without reloading.
    /// </summary>
    private static bool inited = false;

    static public Texture background;
    static public Texture backgroundPortal;
    static public Texture portalClick;
    static public Texture pine;
    static public Texture headup;
    static public Texture seumLogo;
    static public Texture title;
    static public Texture middle;
    static public Texture taunt;

    public static void init()
    {
        if (inited)
        {
            return;
        }
        inited = true;

        background = Resources.Load<Texture>("DemoEndScreenPsd/background");
        backgroundPortal = Resources.Load<Texture>("DemoEndScreenPsd/backgroundPortal");
        portalClick = Resources.Load<Texture>("DemoEndScreenPsd/portalClick");
        pine = Resources.Load<Texture>("DemoEndScreenPsd/pine");
        headup = Resources.Load<Texture>("DemoEndScreenPsd/headup");
        seumLogo = Resources.Load<Texture>("DemoEndScreenPsd/seumLogo");
        title = Resources.Load<Texture>("DemoEndScreenPsd/title");
        middle = Resources.Load<Texture>("DemoEndScreenPsd/middle");
        taunt = Resources.Load<Texture>("DemoEndScreenPsd/taunt");
    }

    public static void draw_background(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        // GUI.color is a global tint; it is saved and restored so the tint of one element never
        // carries into the next draw.
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(background_x + offsetX, background_y + offsetY, background_width, background_height), background);
        GUI.color = originalColor;
    }

    public static void draw_backgroundPortal(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(backgroundPortal_x + offsetX, backgroundPortal_y + offsetY, backgroundPortal_width, backgroundPortal_height), backgroundPortal);
        GUI.color = originalColor;
    }

    public static void draw_portalClick(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(portalClick_x + offsetX, portalClick_y + offsetY, portalClick_width, portalClick_height), portalClick);
        GUI.color = originalColor;
    }

    /// <summary>
    /// Draws on Repaint; true on a left MouseDown inside portalClick_rect (moved by the offset), which
    /// is then used.
    /// </summary>
    public static bool button_portalClick(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        // The control ID lets GetTypeForControl filter the event for this control; with
        // FocusType.Passive the button never takes keyboard focus.
        var controlID = GUIUtility.GetControlID(FocusType.Passive);
        var eventType = Event.current.GetTypeForControl(controlID);

        bool ret = false;

        // Every other event type, such as Layout or MouseUp, falls through with false, so the
        // result is true only in the MouseDown pass that received the click.
        if (eventType == EventType.Repaint)
        {
            draw_portalClick(offsetX, offsetY, alpha, r, g, b);
        }
        else if (eventType == EventType.MouseDown)
        {
            // Rect is a struct, so shifting trigger leaves portalClick_rect unchanged for the next
            // call; an offset of (-100, 0) makes the area run from x 1330 to 1690.
            Rect trigger = new Rect(portalClick_rect);
            trigger.x += offsetX;
            trigger.y += offsetY;

            // Only button 0 counts. The test uses GameCursor.position with no GUI matrix applied
            // here, so that position has to be in the same 1920x1080 coordinates as the rect.
            // alpha and colour play no part, so a fully transparent portal still takes clicks.
            if (Event.current.button == 0 &&
                trigger.Contains(GameCursor.position))
            {
                ret = true;
                // GUI.changed tells a surrounding change check that something happened, and Use
                // marks the event as used, so later controls in the same OnGUI pass no longer see
                // a mouse press.
                GUI.changed = true;
                Event.current.Use();
            }
        }
        return ret;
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

    public static void draw_seumLogo(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(seumLogo_x + offsetX, seumLogo_y + offsetY, seumLogo_width, seumLogo_height), seumLogo);
        GUI.color = originalColor;
    }

    public static void draw_title(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(title_x + offsetX, title_y + offsetY, title_width, title_height), title);
        GUI.color = originalColor;
    }

    public static void draw_middle(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(middle_x + offsetX, middle_y + offsetY, middle_width, middle_height), middle);
        GUI.color = originalColor;
    }

    public static void draw_taunt(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(taunt_x + offsetX, taunt_y + offsetY, taunt_width, taunt_height), taunt);
        GUI.color = originalColor;
    }

    /// <summary>
    /// Draws on Repaint; true on a left MouseDown inside taunt_rect (moved by the offset), which
    /// is then used.
    /// </summary>
    public static bool button_taunt(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        // Same control-ID and event steps as button_portalClick; each call takes the next control
        // ID, so calling the buttons in a fixed order keeps their IDs matching from one event to
        // the next.
        var controlID = GUIUtility.GetControlID(FocusType.Passive);
        var eventType = Event.current.GetTypeForControl(controlID);

        bool ret = false;

        if (eventType == EventType.Repaint)
        {
            draw_taunt(offsetX, offsetY, alpha, r, g, b);
        }
        else if (eventType == EventType.MouseDown)
        {
            // The hit area is taunt_rect moved by the offset; it matches the drawn picture only
            // while taunt_x, taunt_y and the size fields equal the rect's values.
            Rect trigger = new Rect(taunt_rect);
            trigger.x += offsetX;
            trigger.y += offsetY;

            if (Event.current.button == 0 &&
                trigger.Contains(GameCursor.position))
            {
                ret = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }
        return ret;
    }

    static public float background_x = 0;
    static public float background_y = 0;
    static public float background_width = 1920;
    static public float background_height = 1080;

    /// <summary>
    /// The portal backing spans x 1340 to 1880 and y 240 to 840; the clickable portal sits 90
    /// inside it on every side: 1340 + 90 = 1430 and 540 - 180 = 360.
    /// </summary>
    static public float backgroundPortal_x = 1340;
    static public float backgroundPortal_y = 240;
    static public float backgroundPortal_width = 540;
    static public float backgroundPortal_height = 600;

    static public float portalClick_x = 1430;
    static public float portalClick_y = 330;
    static public float portalClick_width = 360;
    static public float portalClick_height = 420;
    /// <summary>
    /// Equal to the four fields above but stored apart, so editing portalClick_x alone moves the
    /// picture and not the area button_portalClick tests.
    /// </summary>
    static public Rect portalClick_rect = new Rect(1430, 330, 360, 420);

    static public float pine_x = 1688;
    static public float pine_y = 815;
    static public float pine_width = 112;
    static public float pine_height = 183;

    static public float headup_x = 1568;
    static public float headup_y = 828;
    static public float headup_width = 80;
    static public float headup_height = 170;

    static public float seumLogo_x = 64;
    static public float seumLogo_y = 800;
    static public float seumLogo_width = 480;
    static public float seumLogo_height = 240;

    static public float title_x = 460;
    static public float title_y = 40;
    static public float title_width = 1000;
    static public float title_height = 150;

    /// <summary>
    /// The taunt is centred horizontally on the middle panel: 700 + 560 / 2 and 880 + 200 / 2 are
    /// both 980.
    /// </summary>
    static public float middle_x = 700;
    static public float middle_y = 260;
    static public float middle_width = 560;
    static public float middle_height = 560;

    static public float taunt_x = 880;
    static public float taunt_y = 590;
    static public float taunt_width = 200;
    static public float taunt_height = 200;
    static public Rect taunt_rect = new Rect(880, 590, 200, 200);
}
