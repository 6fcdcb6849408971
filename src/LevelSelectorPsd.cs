/*
 * Describes one fixed screen layout as static data and draws it with Unity's immediate-mode GUI.
 * Every element has a screen rect, and each image element also has a UV rect and an index into the
 * shared atlases array, which init fills once from Resources. Each single-element draw_ method
 * saves GUI.color, applies a tint, draws at its rect plus an offset, and restores the color; _area
 * elements draw an empty GUI.Box instead of a texture. The button_ methods turn an element's rect
 * into a hit zone for left mouse presses, and most of them also draw their image during Repaint.
 * The group draws and draw_document call element draws in a fixed painter's order, so later calls
 * cover earlier ones.
 */
using System;
using UnityEngine;

/// <summary>
/// Has no instance state: every layout value is a public static field. Assigning to one, such as a
/// _rect, moves every later draw and hit test that reads it, anywhere in the program.
/// </summary>
public class LevelSelectorPsd
{
    /// <summary>
    /// Loads the single atlas texture and must run before any image draw, because atlases[0] stays
    /// null until then. The inited flag makes repeat calls return at once, so calling this every
    /// frame is cheap. Resources.Load gives null if no asset exists at the path. Because the flag
    /// is set before the load, a later call does not retry a failed load.
    /// </summary>
    public static void init()
    {
        if (inited) return;
        inited = true;
        // The path is relative to a Resources folder and has no file extension, as Resources.Load
        // expects. The texture goes into slot 0, the only slot, which every _uv_id field points
        // at.
        atlases[0] = Resources.Load<Texture>("UI/LevelSelectorPsdAtlas0");
    }

    /// <summary>
    /// Indexed by each element's _uv_id. The array has one slot, so any _uv_id other than 0 would
    /// throw IndexOutOfRangeException on draw unless this array and init are extended together.
    /// </summary>
    public static Texture[] atlases = new Texture[1];
    /// <summary>
    /// Guards init so the atlas loads once. Because the field is static, it stays set for every
    /// later caller.
    /// </summary>
    static bool inited = false;

    /// <summary>
    /// Screen placement as (x, y, width, height), with y growing downward as in Unity's GUI
    /// coordinates. This rect covers x 545 to 1384 (545 + 839) and the full height from 0 to 1080.
    /// </summary>
    public static Rect playLevelHighlight_rect = new Rect(545, 0, 839, 1080);
    /// <summary>
    /// Normalized texture coordinates into the atlas as (x, y, width, height) in the range 0 to 1,
    /// with y measured from the texture's bottom edge as GUI.DrawTextureWithTexCoords expects. Only
    /// this part of the atlas is stretched over the screen rect.
    /// </summary>
    public static Rect playLevelHighlight_uv = new Rect(0.00048828125f, 0.47216797f, 0.40966797f, 0.52734375f);
    /// <summary>
    /// Selects which entry of atlases to sample; like every other _uv_id here, it is 0.
    /// </summary>
    public static int playLevelHighlight_uv_id = 0;

    /// <summary>
    /// Draws the highlight at its layout rect shifted by (offsetX, offsetY), tinted by r, g, b and
    /// alpha. The defaults draw it untinted and opaque at the layout position. An offset of (20,
    /// -10) draws it at (565, -10) with the same size, because offsets move the rect but never
    /// scale it.
    /// </summary>
    public static void draw_playLevelHighlight(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        // Saved so the tint below does not leak into any GUI code that runs after this call.
        Color c1 = GUI.color;
        // GUI.color multiplies the texture's colors, so 1, 1, 1, 1 leaves the image unchanged and
        // alpha 0.5 draws it at half its own opacity. No clamping is done here.
        GUI.color = new Color(r, g, b, alpha);
        // Builds a new rect instead of editing the static field, so the layout keeps its base
        // position for the next call. The UV rect chooses which part of atlas 0 is shown.
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.playLevelHighlight_rect.x + offsetX, LevelSelectorPsd.playLevelHighlight_rect.y + offsetY, LevelSelectorPsd.playLevelHighlight_rect.width, LevelSelectorPsd.playLevelHighlight_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.playLevelHighlight_uv_id], LevelSelectorPsd.playLevelHighlight_uv);
        // Restoring right after the single draw keeps each element's tint independent of the call
        // order in the group draws.
        GUI.color = c1;
    }

    /// <summary>
    /// Title band from x 281 to 1636 (281 + 1355) and y 63 to 163. Its UV rect sits just below the
    /// highlight's in the atlas (0.42236328 + 0.048828125 ≈ 0.4712, which is under 0.47216797), so
    /// the two atlas regions do not overlap.
    /// </summary>
    public static Rect titleBackground_rect = new Rect(281, 63, 1355, 100);
    public static Rect titleBackground_uv = new Rect(0.00048828125f, 0.42236328f, 0.6616211f, 0.048828125f);
    public static int titleBackground_uv_id = 0;

    /// <summary>
    /// Uses the same save, tint, draw and restore sequence as draw_playLevelHighlight, reading the
    /// titleBackground fields. An offset of (0, 40) would draw the band from y 103 to 203.
    /// </summary>
    public static void draw_titleBackground(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.titleBackground_rect.x + offsetX, LevelSelectorPsd.titleBackground_rect.y + offsetY, LevelSelectorPsd.titleBackground_rect.width, LevelSelectorPsd.titleBackground_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.titleBackground_uv_id], LevelSelectorPsd.titleBackground_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Area elements have only a screen rect, with no UV rect or atlas index. This one spans x 651
    /// to 1270 and y 0 to 941, and it is the hit zone for button_buttonPlayExtended_area.
    /// </summary>
    public static Rect buttonPlayExtended_area_rect = new Rect(651, 0, 619, 941);

    /// <summary>
    /// Draws an empty GUI.Box over the area using the current skin's box style, which makes the
    /// zone visible during layout work. The tint applies to the box because GUI.Box also uses
    /// GUI.color.
    /// </summary>
    public static void draw_buttonPlayExtended_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        // The empty string gives a box with no label. No atlas texture is involved, so this works
        // even before init.
        GUI.Box(new Rect(LevelSelectorPsd.buttonPlayExtended_area_rect.x + offsetX, LevelSelectorPsd.buttonPlayExtended_area_rect.y + offsetY, LevelSelectorPsd.buttonPlayExtended_area_rect.width, LevelSelectorPsd.buttonPlayExtended_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Invisible hit zone that returns true only during the MouseDown event of a left press whose
    /// cursor point lies inside the area rect moved by the offsets. It draws nothing, so pair it
    /// with draw_buttonPlayExtended_area or an image if the zone should be visible. Like any IMGUI
    /// control, call it on every OnGUI event in the same order so that control IDs stay aligned.
    /// </summary>
    public static bool button_buttonPlayExtended_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        // http://answers.unity3d.com/questions/12788/make-a-transparent-unity-gui-button-not-gui-box.html
        int id = GUIUtility.GetControlID(FocusType.Passive);
        // GetTypeForControl reports the event type as this control ID sees it. The ID is requested
        // just above on every event, which keeps the sequence of IDs the same across the Layout
        // and input passes.
        var type = Event.current.GetTypeForControl(id);
        // Stays false for every event except a qualifying press, including MouseUp and drags, so
        // one press and release counts once.
        bool result = false;
        // Reacts to the press itself rather than the release, so the result is true in the same
        // frame the button goes down.
        if (type == EventType.MouseDown)
        {
            // Copy of the static rect. Shifting the copy leaves the layout field unchanged for
            // draw calls and later frames.
            Rect theRect = new Rect(LevelSelectorPsd.buttonPlayExtended_area_rect);
            theRect.x += offsetX;
            theRect.y += offsetY;
            // Button 0 is the left mouse button. The tested point comes from GameCursor.position,
            // not Event.current.mousePosition, so it must be in the same coordinate space as the
            // layout rects. Rect.Contains includes the left and top edges and excludes the right
            // and bottom ones: with no offset, x 651 hits and x 1270 misses.
            if (Event.current.button == 0 && theRect.Contains(GameCursor.position))
            {
                result = true;
                // Sets GUI.changed so that an enclosing GUI.BeginChangeCheck / EndChangeCheck
                // block sees the press.
                GUI.changed = true;
                // Marks the event as used, so controls called later in this OnGUI pass see
                // EventType.Used instead of MouseDown. Where zones overlap, the first one called
                // wins the click. For example, buttonPlay_rect (817 to 1101, 726 to 867) lies
                // wholly inside this area.
                Event.current.Use();
            }
        }

        // Each call starts from false, so the returned value holds only for the event being
        // processed.
        return result;
    }

    /// <summary>
    /// Right-edge zone from x 1620 to 1920 (1620 + 300), covering the full height from 0 to 1080.
    /// </summary>
    public static Rect buttonRightExtended_area_rect = new Rect(1620, 0, 300, 1080);

    /// <summary>
    /// Draws the outline of the right zone; like every _area draw, it needs no atlas.
    /// </summary>
    public static void draw_buttonRightExtended_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.buttonRightExtended_area_rect.x + offsetX, LevelSelectorPsd.buttonRightExtended_area_rect.y + offsetY, LevelSelectorPsd.buttonRightExtended_area_rect.width, LevelSelectorPsd.buttonRightExtended_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Uses the same press test as button_buttonPlayExtended_area, against
    /// buttonRightExtended_area_rect. An offsetX of -300 would move the zone to x 1320 to 1620.
    /// </summary>
    public static bool button_buttonRightExtended_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        // http://answers.unity3d.com/questions/12788/make-a-transparent-unity-gui-button-not-gui-box.html
        int id = GUIUtility.GetControlID(FocusType.Passive);
        var type = Event.current.GetTypeForControl(id);
        bool result = false;
        if (type == EventType.MouseDown)
        {
            Rect theRect = new Rect(LevelSelectorPsd.buttonRightExtended_area_rect);
            theRect.x += offsetX;
            theRect.y += offsetY;
            // With no offset, a cursor at (1919, 500) hits and one at (1920, 500) misses, because
            // the right edge is exclusive.
            if (Event.current.button == 0 && theRect.Contains(GameCursor.position))
            {
                result = true;
                GUI.changed = true;
                // Once used, this press cannot also reach button_buttonLeftExtended_area in the
                // same pass, although those two zones (0 to 300 and 1620 to 1920) do not overlap.
                Event.current.Use();
            }
        }

        return result;
    }

    /// <summary>
    /// Glow image covering x 1557 to 1920 (1557 + 363). It reaches 63 pixels further left than the
    /// right hit zone's edge at 1620.
    /// </summary>
    public static Rect rightExtendedGlow_rect = new Rect(1557, 0, 363, 1080);
    /// <summary>
    /// Lies in the same atlas row as the highlight (same y 0.47216797 and height 0.52734375) but at
    /// a different x range.
    /// </summary>
    public static Rect rightExtendedGlow_uv = new Rect(0.4111328f, 0.47216797f, 0.1772461f, 0.52734375f);
    public static int rightExtendedGlow_uv_id = 0;

    /// <summary>
    /// Draws the right glow. Because GUI.color multiplies alpha, passing alpha 0 hides the glow
    /// completely while layout and input stay unchanged.
    /// </summary>
    public static void draw_rightExtendedGlow(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.rightExtendedGlow_rect.x + offsetX, LevelSelectorPsd.rightExtendedGlow_rect.y + offsetY, LevelSelectorPsd.rightExtendedGlow_rect.width, LevelSelectorPsd.rightExtendedGlow_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.rightExtendedGlow_uv_id], LevelSelectorPsd.rightExtendedGlow_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Left zone that mirrors the right one: x 0 to 300, full height.
    /// </summary>
    public static Rect buttonLeftExtended_area_rect = new Rect(0, 0, 300, 1080);

    /// <summary>
    /// Draws the box outline for the left zone.
    /// </summary>
    public static void draw_buttonLeftExtended_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.buttonLeftExtended_area_rect.x + offsetX, LevelSelectorPsd.buttonLeftExtended_area_rect.y + offsetY, LevelSelectorPsd.buttonLeftExtended_area_rect.width, LevelSelectorPsd.buttonLeftExtended_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Tests for a left press on buttonLeftExtended_area_rect, with the same event, button and edge
    /// rules as the other area buttons. With offsetX 0, a cursor at x 0 hits and one at x 300
    /// misses.
    /// </summary>
    public static bool button_buttonLeftExtended_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        // http://answers.unity3d.com/questions/12788/make-a-transparent-unity-gui-button-not-gui-box.html
        int id = GUIUtility.GetControlID(FocusType.Passive);
        var type = Event.current.GetTypeForControl(id);
        bool result = false;
        if (type == EventType.MouseDown)
        {
            Rect theRect = new Rect(LevelSelectorPsd.buttonLeftExtended_area_rect);
            theRect.x += offsetX;
            theRect.y += offsetY;
            // Only the press position matters; the cursor position on release is never checked.
            if (Event.current.button == 0 && theRect.Contains(GameCursor.position))
            {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }

        return result;
    }

    /// <summary>
    /// Left glow spanning x 0 to 364, one pixel wider than the right glow's 363.
    /// </summary>
    public static Rect leftExtendedGlow_rect = new Rect(0, 0, 364, 1080);
    /// <summary>
    /// Another slice of the same atlas row, just right of the right glow's slice (0.4111328 +
    /// 0.1772461 ≈ 0.5884, which is below 0.58935547).
    /// </summary>
    public static Rect leftExtendedGlow_uv = new Rect(0.58935547f, 0.47216797f, 0.17773438f, 0.52734375f);
    public static int leftExtendedGlow_uv_id = 0;

    /// <summary>
    /// Draws the left glow. Its tint affects only this draw because GUI.color is restored
    /// afterwards.
    /// </summary>
    public static void draw_leftExtendedGlow(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.leftExtendedGlow_rect.x + offsetX, LevelSelectorPsd.leftExtendedGlow_rect.y + offsetY, LevelSelectorPsd.leftExtendedGlow_rect.width, LevelSelectorPsd.leftExtendedGlow_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.leftExtendedGlow_uv_id], LevelSelectorPsd.leftExtendedGlow_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Caption placed at x 748 to 1169 and y 126 to 213, inside the highlight's x range of 545 to
    /// 1384.
    /// </summary>
    public static Rect playLevelCaption_rect = new Rect(748, 126, 421, 87);
    public static Rect playLevelCaption_uv = new Rect(0.66308594f, 0.42871094f, 0.2055664f, 0.04248047f);
    public static int playLevelCaption_uv_id = 0;

    /// <summary>
    /// Draws the caption image. Call it after draw_playLevelHighlight if it should appear on top,
    /// as draw_document does.
    /// </summary>
    public static void draw_playLevelCaption(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.playLevelCaption_rect.x + offsetX, LevelSelectorPsd.playLevelCaption_rect.y + offsetY, LevelSelectorPsd.playLevelCaption_rect.width, LevelSelectorPsd.playLevelCaption_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.playLevelCaption_uv_id], LevelSelectorPsd.playLevelCaption_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Name plate from x 551 to 1369 and y 55 to 185, overlapping the title band (y 63 to 163).
    /// </summary>
    public static Rect levelPanelName_rect = new Rect(551, 55, 818, 130);
    public static Rect levelPanelName_uv = new Rect(0.00048828125f, 0.35791016f, 0.39941406f, 0.06347656f);
    public static int levelPanelName_uv_id = 0;

    /// <summary>
    /// Draws the name plate image at its rect plus the offsets.
    /// </summary>
    public static void draw_levelPanelName(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.levelPanelName_rect.x + offsetX, LevelSelectorPsd.levelPanelName_rect.y + offsetY, LevelSelectorPsd.levelPanelName_rect.width, LevelSelectorPsd.levelPanelName_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.levelPanelName_uv_id], LevelSelectorPsd.levelPanelName_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Bounding box of the level panel group, equal to its background rect. draw_levelPanel does
    /// not read this field, so move the group by passing offsets rather than by editing it.
    /// </summary>
    public static Rect levelPanel_rect = new Rect(333, 303, 332, 428);

    /// <summary>
    /// Draws the whole level panel by calling its element draws in order with the same offsets and
    /// tint, so one offset moves the group as a unit. The order is also the paint order: background
    /// first, then the text boxes, then each slot image followed by its icon so the icon lands on
    /// top. Every item is drawn, including both the taunt and bacon slots at one position; to show
    /// only one of them, call the element draws directly.
    /// </summary>
    public static void draw_levelPanel(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        // Drawn first because it fills the whole panel rect; anything drawn before it would be
        // covered.
        draw_levelPanel_background(offsetX, offsetY, alpha, r, g, b);
        draw_levelPanel_tries_area(offsetX, offsetY, alpha, r, g, b);
        draw_levelPanel_deaths_area(offsetX, offsetY, alpha, r, g, b);
        draw_levelPanel_restarts_area(offsetX, offsetY, alpha, r, g, b);
        draw_levelPanel_finishes_area(offsetX, offsetY, alpha, r, g, b);
        // Value boxes sit to the right of their label boxes: on the tries row the label spans x
        // 394 to 535 and the value spans x 547 to 607.
        draw_levelPanel_triesValue_area(offsetX, offsetY, alpha, r, g, b);
        draw_levelPanel_deathsValue_area(offsetX, offsetY, alpha, r, g, b);
        draw_levelPanel_restartsValue_area(offsetX, offsetY, alpha, r, g, b);
        draw_levelPanel_finishesValue_area(offsetX, offsetY, alpha, r, g, b);
        // The taunt slot and the bacon slot share the rect (385, 383, 75, 71), so the bacon pair
        // drawn next covers the taunt pair wherever the bacon images are opaque.
        draw_levelPanel_tauntCountSlot(offsetX, offsetY, alpha, r, g, b);
        draw_levelPanel_tauntSmall(offsetX, offsetY, alpha, r, g, b);
        draw_levelPanel_baconCountSlot(offsetX, offsetY, alpha, r, g, b);
        draw_levelPanel_baconSmall(offsetX, offsetY, alpha, r, g, b);
        // The skull slot follows at x 461, 76 pixels right of the taunt/bacon slot (385 + 76), and
        // the uber slot is at 537, another 76 further.
        draw_levelPanel_skullCountSlot(offsetX, offsetY, alpha, r, g, b);
        draw_levelPanel_skullCountNormal(offsetX, offsetY, alpha, r, g, b);
        draw_levelPanel_skullUberCountSlot(offsetX, offsetY, alpha, r, g, b);
        draw_levelPanel_skullCountUber(offsetX, offsetY, alpha, r, g, b);
    }

    /// <summary>
    /// Same values as levelPanel_rect, so the background fills the group's whole box.
    /// </summary>
    public static Rect levelPanel_background_rect = new Rect(333, 303, 332, 428);
    public static Rect levelPanel_background_uv = new Rect(0.7680664f, 0.79052734f, 0.16210938f, 0.20898438f);
    public static int levelPanel_background_uv_id = 0;

    /// <summary>
    /// Draws the level panel background at (333 + offsetX, 303 + offsetY).
    /// </summary>
    public static void draw_levelPanel_background(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.levelPanel_background_rect.x + offsetX, LevelSelectorPsd.levelPanel_background_rect.y + offsetY, LevelSelectorPsd.levelPanel_background_rect.width, LevelSelectorPsd.levelPanel_background_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.levelPanel_background_uv_id], LevelSelectorPsd.levelPanel_background_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Label box for the tries row: x 394 to 535 and y 626 to 670. The four label rows step upward
    /// by 51 pixels (626, 575, 524, 473), the reverse of their call order.
    /// </summary>
    public static Rect levelPanel_tries_area_rect = new Rect(394, 626, 141, 44);

    /// <summary>
    /// Draws an empty box outlining the tries label slot; this class draws no text into it.
    /// </summary>
    public static void draw_levelPanel_tries_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.levelPanel_tries_area_rect.x + offsetX, LevelSelectorPsd.levelPanel_tries_area_rect.y + offsetY, LevelSelectorPsd.levelPanel_tries_area_rect.width, LevelSelectorPsd.levelPanel_tries_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Deaths label row, 51 pixels above the tries row (626 - 51 = 575).
    /// </summary>
    public static Rect levelPanel_deaths_area_rect = new Rect(394, 575, 141, 44);

    /// <summary>
    /// Draws the box outline for the deaths label.
    /// </summary>
    public static void draw_levelPanel_deaths_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.levelPanel_deaths_area_rect.x + offsetX, LevelSelectorPsd.levelPanel_deaths_area_rect.y + offsetY, LevelSelectorPsd.levelPanel_deaths_area_rect.width, LevelSelectorPsd.levelPanel_deaths_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// The restarts label starts one pixel further left (393) and is one pixel wider (142), so its
    /// right edge still lands at 535 like the rows below it.
    /// </summary>
    public static Rect levelPanel_restarts_area_rect = new Rect(393, 524, 142, 44);

    /// <summary>
    /// Draws the box outline for the restarts label.
    /// </summary>
    public static void draw_levelPanel_restarts_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.levelPanel_restarts_area_rect.x + offsetX, LevelSelectorPsd.levelPanel_restarts_area_rect.y + offsetY, LevelSelectorPsd.levelPanel_restarts_area_rect.width, LevelSelectorPsd.levelPanel_restarts_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Finishes label, the topmost row at y 473, which also ends at x 535.
    /// </summary>
    public static Rect levelPanel_finishes_area_rect = new Rect(393, 473, 142, 44);

    /// <summary>
    /// Draws the box outline for the finishes label.
    /// </summary>
    public static void draw_levelPanel_finishes_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.levelPanel_finishes_area_rect.x + offsetX, LevelSelectorPsd.levelPanel_finishes_area_rect.y + offsetY, LevelSelectorPsd.levelPanel_finishes_area_rect.width, LevelSelectorPsd.levelPanel_finishes_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Value box for tries: x 547 to 607, leaving a 12-pixel gap after the label's right edge at
    /// 535. It has the same y and height as its label, so the two line up.
    /// </summary>
    public static Rect levelPanel_triesValue_area_rect = new Rect(547, 626, 60, 44);

    /// <summary>
    /// Draws the box outline for the tries value.
    /// </summary>
    public static void draw_levelPanel_triesValue_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.levelPanel_triesValue_area_rect.x + offsetX, LevelSelectorPsd.levelPanel_triesValue_area_rect.y + offsetY, LevelSelectorPsd.levelPanel_triesValue_area_rect.width, LevelSelectorPsd.levelPanel_triesValue_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// The deaths value shares the deaths label's row at y 575.
    /// </summary>
    public static Rect levelPanel_deathsValue_area_rect = new Rect(547, 575, 60, 44);

    /// <summary>
    /// Draws the box outline for the deaths value.
    /// </summary>
    public static void draw_levelPanel_deathsValue_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.levelPanel_deathsValue_area_rect.x + offsetX, LevelSelectorPsd.levelPanel_deathsValue_area_rect.y + offsetY, LevelSelectorPsd.levelPanel_deathsValue_area_rect.width, LevelSelectorPsd.levelPanel_deathsValue_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Restarts value on the row at y 524.
    /// </summary>
    public static Rect levelPanel_restartsValue_area_rect = new Rect(547, 524, 60, 44);

    public static void draw_levelPanel_restartsValue_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.levelPanel_restartsValue_area_rect.x + offsetX, LevelSelectorPsd.levelPanel_restartsValue_area_rect.y + offsetY, LevelSelectorPsd.levelPanel_restartsValue_area_rect.width, LevelSelectorPsd.levelPanel_restartsValue_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Finishes value on the row at y 473; all four value boxes are 60 pixels wide.
    /// </summary>
    public static Rect levelPanel_finishesValue_area_rect = new Rect(547, 473, 60, 44);

    public static void draw_levelPanel_finishesValue_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.levelPanel_finishesValue_area_rect.x + offsetX, LevelSelectorPsd.levelPanel_finishesValue_area_rect.y + offsetY, LevelSelectorPsd.levelPanel_finishesValue_area_rect.width, LevelSelectorPsd.levelPanel_finishesValue_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Slot frame spanning x 385 to 460 and y 383 to 454.
    /// </summary>
    public static Rect levelPanel_tauntCountSlot_rect = new Rect(385, 383, 75, 71);
    public static Rect levelPanel_tauntCountSlot_uv = new Rect(0.93115234f, 0.96484375f, 0.036621094f, 0.03466797f);
    public static int levelPanel_tauntCountSlot_uv_id = 0;

    /// <summary>
    /// Draws the taunt slot frame. draw_levelPanel_baconCountSlot uses the same screen rect with a
    /// different image.
    /// </summary>
    public static void draw_levelPanel_tauntCountSlot(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.levelPanel_tauntCountSlot_rect.x + offsetX, LevelSelectorPsd.levelPanel_tauntCountSlot_rect.y + offsetY, LevelSelectorPsd.levelPanel_tauntCountSlot_rect.width, LevelSelectorPsd.levelPanel_tauntCountSlot_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.levelPanel_tauntCountSlot_uv_id], LevelSelectorPsd.levelPanel_tauntCountSlot_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// The icon sits 19 pixels in from each side of its slot (404 - 385 = 19 and 460 - 441 = 19),
    /// so it is centered horizontally, and 10 pixels below the slot's top (393 - 383).
    /// </summary>
    public static Rect levelPanel_tauntSmall_rect = new Rect(404, 393, 37, 42);
    public static Rect levelPanel_tauntSmall_uv = new Rect(0.96875f, 0.9790039f, 0.018066406f, 0.020507812f);
    public static int levelPanel_tauntSmall_uv_id = 0;

    /// <summary>
    /// Draws the small taunt icon; draw it after its slot so the slot does not cover it.
    /// </summary>
    public static void draw_levelPanel_tauntSmall(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.levelPanel_tauntSmall_rect.x + offsetX, LevelSelectorPsd.levelPanel_tauntSmall_rect.y + offsetY, LevelSelectorPsd.levelPanel_tauntSmall_rect.width, LevelSelectorPsd.levelPanel_tauntSmall_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.levelPanel_tauntSmall_uv_id], LevelSelectorPsd.levelPanel_tauntSmall_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Same screen rect as the taunt slot but a different UV rect, directly below the taunt slot's
    /// in the atlas (0.9291992 + 0.03466797 ≈ 0.9639, which is under 0.96484375).
    /// </summary>
    public static Rect levelPanel_baconCountSlot_rect = new Rect(385, 383, 75, 71);
    public static Rect levelPanel_baconCountSlot_uv = new Rect(0.93115234f, 0.9291992f, 0.036621094f, 0.03466797f);
    public static int levelPanel_baconCountSlot_uv_id = 0;

    /// <summary>
    /// Draws the bacon slot frame over the same area as the taunt slot.
    /// </summary>
    public static void draw_levelPanel_baconCountSlot(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.levelPanel_baconCountSlot_rect.x + offsetX, LevelSelectorPsd.levelPanel_baconCountSlot_rect.y + offsetY, LevelSelectorPsd.levelPanel_baconCountSlot_rect.width, LevelSelectorPsd.levelPanel_baconCountSlot_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.levelPanel_baconCountSlot_uv_id], LevelSelectorPsd.levelPanel_baconCountSlot_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// The bacon icon is two pixels taller (44) and starts two pixels higher (391) than the taunt
    /// icon, so both end at y 435.
    /// </summary>
    public static Rect levelPanel_baconSmall_rect = new Rect(404, 391, 37, 44);
    public static Rect levelPanel_baconSmall_uv = new Rect(0.96875f, 0.95654297f, 0.018066406f, 0.021484375f);
    public static int levelPanel_baconSmall_uv_id = 0;

    /// <summary>
    /// Draws the small bacon icon.
    /// </summary>
    public static void draw_levelPanel_baconSmall(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.levelPanel_baconSmall_rect.x + offsetX, LevelSelectorPsd.levelPanel_baconSmall_rect.y + offsetY, LevelSelectorPsd.levelPanel_baconSmall_rect.width, LevelSelectorPsd.levelPanel_baconSmall_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.levelPanel_baconSmall_uv_id], LevelSelectorPsd.levelPanel_baconSmall_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Skull slot frame spanning x 461 to 536, the same size as the other slots.
    /// </summary>
    public static Rect levelPanel_skullCountSlot_rect = new Rect(461, 383, 75, 71);
    public static Rect levelPanel_skullCountSlot_uv = new Rect(0.93115234f, 0.8935547f, 0.036621094f, 0.03466797f);
    public static int levelPanel_skullCountSlot_uv_id = 0;

    /// <summary>
    /// Draws the normal skull slot frame.
    /// </summary>
    public static void draw_levelPanel_skullCountSlot(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.levelPanel_skullCountSlot_rect.x + offsetX, LevelSelectorPsd.levelPanel_skullCountSlot_rect.y + offsetY, LevelSelectorPsd.levelPanel_skullCountSlot_rect.width, LevelSelectorPsd.levelPanel_skullCountSlot_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.levelPanel_skullCountSlot_uv_id], LevelSelectorPsd.levelPanel_skullCountSlot_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Skull icon of 37 by 40, starting 20 pixels in from the slot's left edge (461 + 20 = 481).
    /// </summary>
    public static Rect levelPanel_skullCountNormal_rect = new Rect(481, 394, 37, 40);
    public static Rect levelPanel_skullCountNormal_uv = new Rect(0.96875f, 0.93603516f, 0.018066406f, 0.01953125f);
    public static int levelPanel_skullCountNormal_uv_id = 0;

    /// <summary>
    /// Draws the normal skull icon.
    /// </summary>
    public static void draw_levelPanel_skullCountNormal(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.levelPanel_skullCountNormal_rect.x + offsetX, LevelSelectorPsd.levelPanel_skullCountNormal_rect.y + offsetY, LevelSelectorPsd.levelPanel_skullCountNormal_rect.width, LevelSelectorPsd.levelPanel_skullCountNormal_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.levelPanel_skullCountNormal_uv_id], LevelSelectorPsd.levelPanel_skullCountNormal_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Uber skull slot frame spanning x 537 to 612, which ends 5 pixels right of the panel's value
    /// boxes at 607.
    /// </summary>
    public static Rect levelPanel_skullUberCountSlot_rect = new Rect(537, 383, 75, 71);
    public static Rect levelPanel_skullUberCountSlot_uv = new Rect(0.93115234f, 0.85791016f, 0.036621094f, 0.03466797f);
    public static int levelPanel_skullUberCountSlot_uv_id = 0;

    /// <summary>
    /// Draws the uber skull slot frame.
    /// </summary>
    public static void draw_levelPanel_skullUberCountSlot(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.levelPanel_skullUberCountSlot_rect.x + offsetX, LevelSelectorPsd.levelPanel_skullUberCountSlot_rect.y + offsetY, LevelSelectorPsd.levelPanel_skullUberCountSlot_rect.width, LevelSelectorPsd.levelPanel_skullUberCountSlot_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.levelPanel_skullUberCountSlot_uv_id], LevelSelectorPsd.levelPanel_skullUberCountSlot_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// The uber skull icon is larger (52 by 56) and starts above the slot's top (381 against 383),
    /// so it extends 2 pixels past the frame's upper edge.
    /// </summary>
    public static Rect levelPanel_skullCountUber_rect = new Rect(549, 381, 52, 56);
    public static Rect levelPanel_skullCountUber_uv = new Rect(0.96875f, 0.90771484f, 0.025390625f, 0.02734375f);
    public static int levelPanel_skullCountUber_uv_id = 0;

    /// <summary>
    /// Draws the uber skull icon. It comes last in draw_levelPanel, so no other panel element
    /// covers it.
    /// </summary>
    public static void draw_levelPanel_skullCountUber(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.levelPanel_skullCountUber_rect.x + offsetX, LevelSelectorPsd.levelPanel_skullCountUber_rect.y + offsetY, LevelSelectorPsd.levelPanel_skullCountUber_rect.width, LevelSelectorPsd.levelPanel_skullCountUber_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.levelPanel_skullCountUber_uv_id], LevelSelectorPsd.levelPanel_skullCountUber_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Bounding box of the circle stats group, spanning y 273 to 807. It has the same x and width
    /// as the level panel box but starts 30 pixels higher and is 106 pixels taller, so drawing both
    /// groups at once makes them overlap.
    /// </summary>
    public static Rect circleStats_rect = new Rect(333, 273, 332, 534);

    /// <summary>
    /// Draws the circle stats group in a fixed order with shared offsets and tint: the background,
    /// then the three count boxes, the total and zone name boxes, and the four label and value
    /// rows. Only the background uses the atlas; every other part is an empty GUI.Box outline.
    /// </summary>
    public static void draw_circleStats(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        draw_circleStats_background(offsetX, offsetY, alpha, r, g, b);
        draw_circleStats_taunts_area(offsetX, offsetY, alpha, r, g, b);
        draw_circleStats_skullsUber_area(offsetX, offsetY, alpha, r, g, b);
        draw_circleStats_skullsNormal_area(offsetX, offsetY, alpha, r, g, b);
        draw_circleStats_totalValue_area(offsetX, offsetY, alpha, r, g, b);
        draw_circleStats_totalText_area(offsetX, offsetY, alpha, r, g, b);
        draw_circleStats_zoneName_area(offsetX, offsetY, alpha, r, g, b);
        draw_circleStats_tries_area(offsetX, offsetY, alpha, r, g, b);
        draw_circleStats_deaths_area(offsetX, offsetY, alpha, r, g, b);
        draw_circleStats_restarts_area(offsetX, offsetY, alpha, r, g, b);
        draw_circleStats_finishes_area(offsetX, offsetY, alpha, r, g, b);
        draw_circleStats_triesValue_area(offsetX, offsetY, alpha, r, g, b);
        draw_circleStats_deathsValue_area(offsetX, offsetY, alpha, r, g, b);
        draw_circleStats_restartsValue_area(offsetX, offsetY, alpha, r, g, b);
        draw_circleStats_finishesValue_area(offsetX, offsetY, alpha, r, g, b);
    }

    /// <summary>
    /// Equal to circleStats_rect, so the background covers the whole group box.
    /// </summary>
    public static Rect circleStats_background_rect = new Rect(333, 273, 332, 534);
    public static Rect circleStats_background_uv = new Rect(0.7680664f, 0.5288086f, 0.16210938f, 0.2607422f);
    public static int circleStats_background_uv_id = 0;

    /// <summary>
    /// Draws the circle stats background image.
    /// </summary>
    public static void draw_circleStats_background(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.circleStats_background_rect.x + offsetX, LevelSelectorPsd.circleStats_background_rect.y + offsetY, LevelSelectorPsd.circleStats_background_rect.width, LevelSelectorPsd.circleStats_background_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.circleStats_background_uv_id], LevelSelectorPsd.circleStats_background_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Taunts count box at x 550 to 607 on the count row at y 496. In call order the three count
    /// boxes run right to left: taunts, uber skulls, normal skulls.
    /// </summary>
    public static Rect circleStats_taunts_area_rect = new Rect(550, 496, 57, 44);

    /// <summary>
    /// Draws the box outline for the taunts count.
    /// </summary>
    public static void draw_circleStats_taunts_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.circleStats_taunts_area_rect.x + offsetX, LevelSelectorPsd.circleStats_taunts_area_rect.y + offsetY, LevelSelectorPsd.circleStats_taunts_area_rect.width, LevelSelectorPsd.circleStats_taunts_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Uber skulls count box spanning x 473 to 532.
    /// </summary>
    public static Rect circleStats_skullsUber_area_rect = new Rect(473, 496, 59, 44);

    public static void draw_circleStats_skullsUber_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.circleStats_skullsUber_area_rect.x + offsetX, LevelSelectorPsd.circleStats_skullsUber_area_rect.y + offsetY, LevelSelectorPsd.circleStats_skullsUber_area_rect.width, LevelSelectorPsd.circleStats_skullsUber_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Normal skulls count box spanning x 397 to 452, the leftmost on the count row.
    /// </summary>
    public static Rect circleStats_skullsNormal_area_rect = new Rect(397, 496, 55, 44);

    public static void draw_circleStats_skullsNormal_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.circleStats_skullsNormal_area_rect.x + offsetX, LevelSelectorPsd.circleStats_skullsNormal_area_rect.y + offsetY, LevelSelectorPsd.circleStats_skullsNormal_area_rect.width, LevelSelectorPsd.circleStats_skullsNormal_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Total value box at x 547 to 605 and y 393 to 437, to the right of the total text box on the
    /// same row.
    /// </summary>
    public static Rect circleStats_totalValue_area_rect = new Rect(547, 393, 58, 44);

    public static void draw_circleStats_totalValue_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.circleStats_totalValue_area_rect.x + offsetX, LevelSelectorPsd.circleStats_totalValue_area_rect.y + offsetY, LevelSelectorPsd.circleStats_totalValue_area_rect.width, LevelSelectorPsd.circleStats_totalValue_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Total text box spanning x 392 to 528; its right edge is 19 pixels short of the value box at
    /// 547.
    /// </summary>
    public static Rect circleStats_totalText_area_rect = new Rect(392, 393, 136, 44);

    public static void draw_circleStats_totalText_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.circleStats_totalText_area_rect.x + offsetX, LevelSelectorPsd.circleStats_totalText_area_rect.y + offsetY, LevelSelectorPsd.circleStats_totalText_area_rect.width, LevelSelectorPsd.circleStats_totalText_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Zone name box at x 403 to 605 and y 343 to 384, the highest text area in the group.
    /// </summary>
    public static Rect circleStats_zoneName_area_rect = new Rect(403, 343, 202, 41);

    public static void draw_circleStats_zoneName_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.circleStats_zoneName_area_rect.x + offsetX, LevelSelectorPsd.circleStats_zoneName_area_rect.y + offsetY, LevelSelectorPsd.circleStats_zoneName_area_rect.width, LevelSelectorPsd.circleStats_zoneName_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Tries label at y 705. The circle stats label rows use the level panel's 51-pixel step (705,
    /// 654, 603, 552) but sit 79 pixels lower and are 28 pixels narrower (113 against 141).
    /// </summary>
    public static Rect circleStats_tries_area_rect = new Rect(394, 705, 113, 44);

    /// <summary>
    /// Draws the box outline for the tries label in circle stats.
    /// </summary>
    public static void draw_circleStats_tries_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.circleStats_tries_area_rect.x + offsetX, LevelSelectorPsd.circleStats_tries_area_rect.y + offsetY, LevelSelectorPsd.circleStats_tries_area_rect.width, LevelSelectorPsd.circleStats_tries_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Deaths label row at y 654.
    /// </summary>
    public static Rect circleStats_deaths_area_rect = new Rect(394, 654, 113, 44);

    public static void draw_circleStats_deaths_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.circleStats_deaths_area_rect.x + offsetX, LevelSelectorPsd.circleStats_deaths_area_rect.y + offsetY, LevelSelectorPsd.circleStats_deaths_area_rect.width, LevelSelectorPsd.circleStats_deaths_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Restarts label at x 393 with width 114, so it ends at 507 like the tries and deaths rows
    /// (394 + 113).
    /// </summary>
    public static Rect circleStats_restarts_area_rect = new Rect(393, 603, 114, 44);

    public static void draw_circleStats_restarts_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.circleStats_restarts_area_rect.x + offsetX, LevelSelectorPsd.circleStats_restarts_area_rect.y + offsetY, LevelSelectorPsd.circleStats_restarts_area_rect.width, LevelSelectorPsd.circleStats_restarts_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Finishes label on the top row at y 552.
    /// </summary>
    public static Rect circleStats_finishes_area_rect = new Rect(393, 552, 114, 44);

    public static void draw_circleStats_finishes_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.circleStats_finishes_area_rect.x + offsetX, LevelSelectorPsd.circleStats_finishes_area_rect.y + offsetY, LevelSelectorPsd.circleStats_finishes_area_rect.width, LevelSelectorPsd.circleStats_finishes_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Tries value from x 522 to 607. Values here are 85 pixels wide against 60 in the level panel,
    /// and they start 15 pixels after the labels end at 507.
    /// </summary>
    public static Rect circleStats_triesValue_area_rect = new Rect(522, 705, 85, 44);

    public static void draw_circleStats_triesValue_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.circleStats_triesValue_area_rect.x + offsetX, LevelSelectorPsd.circleStats_triesValue_area_rect.y + offsetY, LevelSelectorPsd.circleStats_triesValue_area_rect.width, LevelSelectorPsd.circleStats_triesValue_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Deaths value at y 654, with its right edge at 607 as in the level panel.
    /// </summary>
    public static Rect circleStats_deathsValue_area_rect = new Rect(522, 654, 85, 44);

    public static void draw_circleStats_deathsValue_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.circleStats_deathsValue_area_rect.x + offsetX, LevelSelectorPsd.circleStats_deathsValue_area_rect.y + offsetY, LevelSelectorPsd.circleStats_deathsValue_area_rect.width, LevelSelectorPsd.circleStats_deathsValue_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Restarts value at y 603.
    /// </summary>
    public static Rect circleStats_restartsValue_area_rect = new Rect(522, 603, 85, 44);

    public static void draw_circleStats_restartsValue_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.circleStats_restartsValue_area_rect.x + offsetX, LevelSelectorPsd.circleStats_restartsValue_area_rect.y + offsetY, LevelSelectorPsd.circleStats_restartsValue_area_rect.width, LevelSelectorPsd.circleStats_restartsValue_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Finishes value at y 552.
    /// </summary>
    public static Rect circleStats_finishesValue_area_rect = new Rect(522, 552, 85, 44);

    /// <summary>
    /// The last box drawn by draw_circleStats.
    /// </summary>
    public static void draw_circleStats_finishesValue_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.circleStats_finishesValue_area_rect.x + offsetX, LevelSelectorPsd.circleStats_finishesValue_area_rect.y + offsetY, LevelSelectorPsd.circleStats_finishesValue_area_rect.width, LevelSelectorPsd.circleStats_finishesValue_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Back button image spanning x 29 to 313 and y 904 to 1045.
    /// </summary>
    public static Rect buttonBack_rect = new Rect(29, 904, 284, 141);
    /// <summary>
    /// Same UV rect as buttonPlay_uv and buttonUp_uv, so all three buttons show one atlas image in
    /// different places.
    /// </summary>
    public static Rect buttonBack_uv = new Rect(0.66308594f, 0.35888672f, 0.13867188f, 0.068847656f);
    public static int buttonBack_uv_id = 0;

    /// <summary>
    /// Draws the back button image without any input handling; button_buttonBack calls this during
    /// Repaint.
    /// </summary>
    public static void draw_buttonBack(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.buttonBack_rect.x + offsetX, LevelSelectorPsd.buttonBack_rect.y + offsetY, LevelSelectorPsd.buttonBack_rect.width, LevelSelectorPsd.buttonBack_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.buttonBack_uv_id], LevelSelectorPsd.buttonBack_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Image button: on Repaint it draws the back image through draw_buttonBack with the given
    /// offset and tint, and on MouseDown it reports a left press inside the same shifted rect.
    /// Drawing and hit testing read one rect, so moving buttonBack_rect or passing an offset keeps
    /// the image and the zone aligned. Every other event type, including Layout and MouseUp, does
    /// nothing and returns false.
    /// </summary>
    public static bool button_buttonBack(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        // http://answers.unity3d.com/questions/12788/make-a-transparent-unity-gui-button-not-gui-box.html
        int id = GUIUtility.GetControlID(FocusType.Passive);
        // Branching on this value lets one call serve both the paint pass and the input pass of
        // the same OnGUI frame.
        var type = Event.current.GetTypeForControl(id);
        bool result = false;
        // Draws only during Repaint, because OnGUI runs once per event and drawing in the other
        // passes would be wasted work.
        if (type == EventType.Repaint)
        {
            draw_buttonBack(offsetX, offsetY, alpha, r, g, b);
        }
        else if (type == EventType.MouseDown)
        {
            // Copy of the rect shifted by the offsets. With an offset of (0, -100), the hit zone
            // becomes y 804 to 945, matching where Repaint drew the image.
            Rect theRect = new Rect(LevelSelectorPsd.buttonBack_rect);
            theRect.x += offsetX;
            theRect.y += offsetY;
            // With no offset, a cursor at (29, 904) hits because it is the top-left corner, and
            // one at (313, 904) misses on the exclusive right edge.
            if (Event.current.button == 0 && theRect.Contains(GameCursor.position))
            {
                result = true;
                GUI.changed = true;
                // Used here, so a later control at the same point in this pass gets no MouseDown.
                Event.current.Use();
            }
        }

        // Also false after the draw branch runs, since a Repaint event never counts as a press.
        return result;
    }

    /// <summary>
    /// Reserved area from x 0 to 356 and y 907 to 1080. Horizontally it encloses the back button
    /// (29 to 313), but it starts 3 pixels below the button's top at 904.
    /// </summary>
    public static Rect buttonBackReserved_area_rect = new Rect(0, 907, 356, 173);

    /// <summary>
    /// Draws the box outline for the reserved area behind the back button.
    /// </summary>
    public static void draw_buttonBackReserved_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.buttonBackReserved_area_rect.x + offsetX, LevelSelectorPsd.buttonBackReserved_area_rect.y + offsetY, LevelSelectorPsd.buttonBackReserved_area_rect.width, LevelSelectorPsd.buttonBackReserved_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Play button spanning x 817 to 1101 and y 726 to 867, entirely inside buttonPlayExtended_area
    /// (651 to 1270, 0 to 941).
    /// </summary>
    public static Rect buttonPlay_rect = new Rect(817, 726, 284, 141);
    public static Rect buttonPlay_uv = new Rect(0.66308594f, 0.35888672f, 0.13867188f, 0.068847656f);
    public static int buttonPlay_uv_id = 0;

    /// <summary>
    /// Draws the play button image, which is the same size as the back and up buttons (284 by 141).
    /// </summary>
    public static void draw_buttonPlay(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.buttonPlay_rect.x + offsetX, LevelSelectorPsd.buttonPlay_rect.y + offsetY, LevelSelectorPsd.buttonPlay_rect.width, LevelSelectorPsd.buttonPlay_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.buttonPlay_uv_id], LevelSelectorPsd.buttonPlay_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Image button for play that splits Repaint drawing and MouseDown hit testing like
    /// button_buttonBack. Its zone lies inside buttonPlayExtended_area, so if both are called in
    /// one pass, whichever runs first takes the press and uses the event, and the other returns
    /// false.
    /// </summary>
    public static bool button_buttonPlay(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        // http://answers.unity3d.com/questions/12788/make-a-transparent-unity-gui-button-not-gui-box.html
        int id = GUIUtility.GetControlID(FocusType.Passive);
        var type = Event.current.GetTypeForControl(id);
        bool result = false;
        if (type == EventType.Repaint)
        {
            draw_buttonPlay(offsetX, offsetY, alpha, r, g, b);
        }
        else if (type == EventType.MouseDown)
        {
            // Shifted copy: an offset of (50, 0) gives a zone of x 867 to 1151.
            Rect theRect = new Rect(LevelSelectorPsd.buttonPlay_rect);
            theRect.x += offsetX;
            theRect.y += offsetY;
            // Same left-button and edge rules as the other buttons.
            if (Event.current.button == 0 && theRect.Contains(GameCursor.position))
            {
                result = true;
                GUI.changed = true;
                // Using the event here stops the surrounding extended zone, if it is called later,
                // from also reporting this press.
                Event.current.Use();
            }
        }

        return result;
    }

    /// <summary>
    /// The up button shares the play button's x (817) but sits at y 190 to 331, which is 536 pixels
    /// higher.
    /// </summary>
    public static Rect buttonUp_rect = new Rect(817, 190, 284, 141);
    public static Rect buttonUp_uv = new Rect(0.66308594f, 0.35888672f, 0.13867188f, 0.068847656f);
    public static int buttonUp_uv_id = 0;

    /// <summary>
    /// Draws the up button image with the shared button UV.
    /// </summary>
    public static void draw_buttonUp(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.buttonUp_rect.x + offsetX, LevelSelectorPsd.buttonUp_rect.y + offsetY, LevelSelectorPsd.buttonUp_rect.width, LevelSelectorPsd.buttonUp_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.buttonUp_uv_id], LevelSelectorPsd.buttonUp_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Image button for up. Repaint draws through draw_buttonUp; a left press inside the shifted
    /// rect during MouseDown returns true and uses the event.
    /// </summary>
    public static bool button_buttonUp(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        // http://answers.unity3d.com/questions/12788/make-a-transparent-unity-gui-button-not-gui-box.html
        int id = GUIUtility.GetControlID(FocusType.Passive);
        var type = Event.current.GetTypeForControl(id);
        bool result = false;
        if (type == EventType.Repaint)
        {
            draw_buttonUp(offsetX, offsetY, alpha, r, g, b);
        }
        else if (type == EventType.MouseDown)
        {
            // The zone is x 817 to 1101 and y 190 to 331 plus the offsets. It also lies inside
            // buttonPlayExtended_area, so call order decides which of the two wins an overlapping
            // press.
            Rect theRect = new Rect(LevelSelectorPsd.buttonUp_rect);
            theRect.x += offsetX;
            theRect.y += offsetY;
            if (Event.current.button == 0 && theRect.Contains(GameCursor.position))
            {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }

        return result;
    }

    /// <summary>
    /// Lock panel image spanning x 856 to 1070 and y 264 to 420.
    /// </summary>
    public static Rect lockBackground_rect = new Rect(856, 264, 214, 156);
    /// <summary>
    /// Same UV as lockKeyBackground_uv, so the two backgrounds show one image placed 236 pixels
    /// apart vertically (500 - 264).
    /// </summary>
    public static Rect lockBackground_uv = new Rect(0.8696289f, 0.45166016f, 0.10449219f, 0.076171875f);
    public static int lockBackground_uv_id = 0;

    /// <summary>
    /// Draws the lock panel background.
    /// </summary>
    public static void draw_lockBackground(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.lockBackground_rect.x + offsetX, LevelSelectorPsd.lockBackground_rect.y + offsetY, LevelSelectorPsd.lockBackground_rect.width, LevelSelectorPsd.lockBackground_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.lockBackground_uv_id], LevelSelectorPsd.lockBackground_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Taunt lock icon of 58 by 66, starting at (931, 286) inside the lock background.
    /// </summary>
    public static Rect lockTaunt_rect = new Rect(931, 286, 58, 66);
    public static Rect lockTaunt_uv = new Rect(0.7680664f, 0.49560547f, 0.028320312f, 0.032226562f);
    public static int lockTaunt_uv_id = 0;

    /// <summary>
    /// Draws the taunt lock icon. The bacon and skull lock icons overlap it at (945, 294) and (933,
    /// 290), so drawing more than one stacks them in call order.
    /// </summary>
    public static void draw_lockTaunt(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.lockTaunt_rect.x + offsetX, LevelSelectorPsd.lockTaunt_rect.y + offsetY, LevelSelectorPsd.lockTaunt_rect.width, LevelSelectorPsd.lockTaunt_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.lockTaunt_uv_id], LevelSelectorPsd.lockTaunt_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Bacon lock icon, narrower (32) than the taunt lock icon (58), spanning x 945 to 977.
    /// </summary>
    public static Rect lockBacon_rect = new Rect(945, 294, 32, 55);
    public static Rect lockBacon_uv = new Rect(0.7973633f, 0.50097656f, 0.015625f, 0.026855469f);
    public static int lockBacon_uv_id = 0;

    /// <summary>
    /// Draws the bacon lock icon.
    /// </summary>
    public static void draw_lockBacon(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.lockBacon_rect.x + offsetX, LevelSelectorPsd.lockBacon_rect.y + offsetY, LevelSelectorPsd.lockBacon_rect.width, LevelSelectorPsd.lockBacon_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.lockBacon_uv_id], LevelSelectorPsd.lockBacon_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Skull lock icon spanning x 933 to 991 and y 290 to 353.
    /// </summary>
    public static Rect lockSkull_rect = new Rect(933, 290, 58, 63);
    public static Rect lockSkull_uv = new Rect(0.81396484f, 0.4970703f, 0.028320312f, 0.030761719f);
    public static int lockSkull_uv_id = 0;

    /// <summary>
    /// Draws the skull lock icon.
    /// </summary>
    public static void draw_lockSkull(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.lockSkull_rect.x + offsetX, LevelSelectorPsd.lockSkull_rect.y + offsetY, LevelSelectorPsd.lockSkull_rect.width, LevelSelectorPsd.lockSkull_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.lockSkull_uv_id], LevelSelectorPsd.lockSkull_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Text area spanning x 873 to 1054 and y 263 to 299; it starts one pixel above the lock
    /// background's top at 264.
    /// </summary>
    public static Rect lockText_area_rect = new Rect(873, 263, 181, 36);

    /// <summary>
    /// Draws the box outline for the lock text area.
    /// </summary>
    public static void draw_lockText_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.lockText_area_rect.x + offsetX, LevelSelectorPsd.lockText_area_rect.y + offsetY, LevelSelectorPsd.lockText_area_rect.width, LevelSelectorPsd.lockText_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Second lock panel at y 500 to 656, with the same x range and size as lockBackground.
    /// </summary>
    public static Rect lockKeyBackground_rect = new Rect(856, 500, 214, 156);
    public static Rect lockKeyBackground_uv = new Rect(0.8696289f, 0.45166016f, 0.10449219f, 0.076171875f);
    public static int lockKeyBackground_uv_id = 0;

    /// <summary>
    /// Draws the key lock background.
    /// </summary>
    public static void draw_lockKeyBackground(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.lockKeyBackground_rect.x + offsetX, LevelSelectorPsd.lockKeyBackground_rect.y + offsetY, LevelSelectorPsd.lockKeyBackground_rect.width, LevelSelectorPsd.lockKeyBackground_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.lockKeyBackground_uv_id], LevelSelectorPsd.lockKeyBackground_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Key icon of 116 by 117 spanning x 905 to 1021. It starts at y 493, which is 7 pixels above
    /// its background's top at 500.
    /// </summary>
    public static Rect lockKey_rect = new Rect(905, 493, 116, 117);
    public static Rect lockKey_uv = new Rect(0.93115234f, 0.7998047f, 0.056640625f, 0.057128906f);
    public static int lockKey_uv_id = 0;

    /// <summary>
    /// Draws the key icon.
    /// </summary>
    public static void draw_lockKey(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.lockKey_rect.x + offsetX, LevelSelectorPsd.lockKey_rect.y + offsetY, LevelSelectorPsd.lockKey_rect.width, LevelSelectorPsd.lockKey_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.lockKey_uv_id], LevelSelectorPsd.lockKey_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Key text area spanning x 873 to 1054 like lockText_area, but at y 500, the top of its
    /// background.
    /// </summary>
    public static Rect lockKeyText_area_rect = new Rect(873, 500, 181, 36);

    /// <summary>
    /// Draws the box outline for the key text area.
    /// </summary>
    public static void draw_lockKeyText_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.lockKeyText_area_rect.x + offsetX, LevelSelectorPsd.lockKeyText_area_rect.y + offsetY, LevelSelectorPsd.lockKeyText_area_rect.width, LevelSelectorPsd.lockKeyText_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Bounding box of the slider group: x 358 to 1626 and y 865 to 1098. Its bottom runs 18 pixels
    /// past the 1080 that the full-height rects end at.
    /// </summary>
    public static Rect slider_rect = new Rect(358, 865, 1268, 233);

    /// <summary>
    /// Draws the slider group in this order: background, elevator icon and its glow, the slot box,
    /// the selected and hover frames, the four item icons, the peak marker, both hints, the three
    /// lock icons, and the foreground. Every element uses the shared offset and tint. Selected and
    /// hover share one rect, so both are painted there with hover on top.
    /// </summary>
    public static void draw_slider(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        draw_slider_background(offsetX, offsetY, alpha, r, g, b);
        draw_slider_elevatorIcon(offsetX, offsetY, alpha, r, g, b);
        draw_slider_elevatorGlow(offsetX, offsetY, alpha, r, g, b);
        draw_slider_slot_area(offsetX, offsetY, alpha, r, g, b);
        draw_slider_selected(offsetX, offsetY, alpha, r, g, b);
        draw_slider_hover(offsetX, offsetY, alpha, r, g, b);
        draw_slider_taunt(offsetX, offsetY, alpha, r, g, b);
        draw_slider_bacon(offsetX, offsetY, alpha, r, g, b);
        draw_slider_skullNormal(offsetX, offsetY, alpha, r, g, b);
        draw_slider_skullUber(offsetX, offsetY, alpha, r, g, b);
        draw_slider_peak(offsetX, offsetY, alpha, r, g, b);
        draw_slider_hint(offsetX, offsetY, alpha, r, g, b);
        draw_slider_hintLong(offsetX, offsetY, alpha, r, g, b);
        draw_slider_lockElevator(offsetX, offsetY, alpha, r, g, b);
        draw_slider_lockSecret(offsetX, offsetY, alpha, r, g, b);
        draw_slider_lockBoss(offsetX, offsetY, alpha, r, g, b);
        draw_slider_foreground(offsetX, offsetY, alpha, r, g, b);
    }

    /// <summary>
    /// Same values as slider_rect.
    /// </summary>
    public static Rect slider_background_rect = new Rect(358, 865, 1268, 233);
    public static Rect slider_background_uv = new Rect(0.00048828125f, 0.24316406f, 0.6191406f, 0.11376953f);
    public static int slider_background_uv_id = 0;

    /// <summary>
    /// Draws the slider's background strip.
    /// </summary>
    public static void draw_slider_background(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.slider_background_rect.x + offsetX, LevelSelectorPsd.slider_background_rect.y + offsetY, LevelSelectorPsd.slider_background_rect.width, LevelSelectorPsd.slider_background_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.slider_background_uv_id], LevelSelectorPsd.slider_background_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Elevator icon spanning x 461 to 486 and y 957 to 1005.
    /// </summary>
    public static Rect slider_elevatorIcon_rect = new Rect(461, 957, 25, 48);
    public static Rect slider_elevatorIcon_uv = new Rect(0.7973633f, 0.4765625f, 0.012207031f, 0.0234375f);
    public static int slider_elevatorIcon_uv_id = 0;

    /// <summary>
    /// Draws the elevator icon. The glow drawn right after it covers this area (423 to 524, 948 to
    /// 1035), so the icon shows only where the glow image is transparent.
    /// </summary>
    public static void draw_slider_elevatorIcon(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.slider_elevatorIcon_rect.x + offsetX, LevelSelectorPsd.slider_elevatorIcon_rect.y + offsetY, LevelSelectorPsd.slider_elevatorIcon_rect.width, LevelSelectorPsd.slider_elevatorIcon_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.slider_elevatorIcon_uv_id], LevelSelectorPsd.slider_elevatorIcon_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Glow of 101 by 87 at (423, 948).
    /// </summary>
    public static Rect slider_elevatorGlow_rect = new Rect(423, 948, 101, 87);
    public static Rect slider_elevatorGlow_uv = new Rect(0.4008789f, 0.37890625f, 0.049316406f, 0.04248047f);
    public static int slider_elevatorGlow_uv_id = 0;

    /// <summary>
    /// Draws the elevator glow over the icon.
    /// </summary>
    public static void draw_slider_elevatorGlow(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.slider_elevatorGlow_rect.x + offsetX, LevelSelectorPsd.slider_elevatorGlow_rect.y + offsetY, LevelSelectorPsd.slider_elevatorGlow_rect.width, LevelSelectorPsd.slider_elevatorGlow_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.slider_elevatorGlow_uv_id], LevelSelectorPsd.slider_elevatorGlow_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Slot box spanning x 434 to 515 and y 957 to 1026, inside the glow area.
    /// </summary>
    public static Rect slider_slot_area_rect = new Rect(434, 957, 81, 69);

    /// <summary>
    /// Draws the box outline for the slot.
    /// </summary>
    public static void draw_slider_slot_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(LevelSelectorPsd.slider_slot_area_rect.x + offsetX, LevelSelectorPsd.slider_slot_area_rect.y + offsetY, LevelSelectorPsd.slider_slot_area_rect.width, LevelSelectorPsd.slider_slot_area_rect.height), "");
        GUI.color = c1;
    }

    /// <summary>
    /// Selected frame spanning x 427 to 520 and y 944 to 1031; slider_hover_rect has the same
    /// values.
    /// </summary>
    public static Rect slider_selected_rect = new Rect(427, 944, 93, 87);
    public static Rect slider_selected_uv = new Rect(0.45117188f, 0.37890625f, 0.045410156f, 0.04248047f);
    public static int slider_selected_uv_id = 0;

    /// <summary>
    /// Draws the selected frame.
    /// </summary>
    public static void draw_slider_selected(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.slider_selected_rect.x + offsetX, LevelSelectorPsd.slider_selected_rect.y + offsetY, LevelSelectorPsd.slider_selected_rect.width, LevelSelectorPsd.slider_selected_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.slider_selected_uv_id], LevelSelectorPsd.slider_selected_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Same screen rect as the selected frame. Its UV lies just right of the selected UV in the
    /// atlas (0.45117188 + 0.045410156 ≈ 0.4966, which is under 0.4975586).
    /// </summary>
    public static Rect slider_hover_rect = new Rect(427, 944, 93, 87);
    public static Rect slider_hover_uv = new Rect(0.4975586f, 0.37890625f, 0.045410156f, 0.04248047f);
    public static int slider_hover_uv_id = 0;

    /// <summary>
    /// Draws the hover frame.
    /// </summary>
    public static void draw_slider_hover(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.slider_hover_rect.x + offsetX, LevelSelectorPsd.slider_hover_rect.y + offsetY, LevelSelectorPsd.slider_hover_rect.width, LevelSelectorPsd.slider_hover_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.slider_hover_uv_id], LevelSelectorPsd.slider_hover_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Taunt icon of 22 by 25 at (462, 997).
    /// </summary>
    public static Rect slider_taunt_rect = new Rect(462, 997, 22, 25);
    public static Rect slider_taunt_uv = new Rect(0.7680664f, 0.48242188f, 0.0107421875f, 0.012207031f);
    public static int slider_taunt_uv_id = 0;

    /// <summary>
    /// Draws the slider taunt icon.
    /// </summary>
    public static void draw_slider_taunt(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.slider_taunt_rect.x + offsetX, LevelSelectorPsd.slider_taunt_rect.y + offsetY, LevelSelectorPsd.slider_taunt_rect.width, LevelSelectorPsd.slider_taunt_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.slider_taunt_uv_id], LevelSelectorPsd.slider_taunt_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Bacon icon at (461, 996), one pixel left of and above the taunt icon and slightly larger, so
    /// the two overlap almost completely.
    /// </summary>
    public static Rect slider_bacon_rect = new Rect(461, 996, 24, 28);
    public static Rect slider_bacon_uv = new Rect(0.77978516f, 0.48095703f, 0.01171875f, 0.013671875f);
    public static int slider_bacon_uv_id = 0;

    /// <summary>
    /// Draws the slider bacon icon.
    /// </summary>
    public static void draw_slider_bacon(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.slider_bacon_rect.x + offsetX, LevelSelectorPsd.slider_bacon_rect.y + offsetY, LevelSelectorPsd.slider_bacon_rect.width, LevelSelectorPsd.slider_bacon_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.slider_bacon_uv_id], LevelSelectorPsd.slider_bacon_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Normal skull icon spanning x 443 to 465 and y 969 to 993, to the left of the uber skull.
    /// </summary>
    public static Rect slider_skullNormal_rect = new Rect(443, 969, 22, 24);
    public static Rect slider_skullNormal_uv = new Rect(0.98779297f, 0.98779297f, 0.0107421875f, 0.01171875f);
    public static int slider_skullNormal_uv_id = 0;

    /// <summary>
    /// Draws the normal skull icon.
    /// </summary>
    public static void draw_slider_skullNormal(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.slider_skullNormal_rect.x + offsetX, LevelSelectorPsd.slider_skullNormal_rect.y + offsetY, LevelSelectorPsd.slider_skullNormal_rect.width, LevelSelectorPsd.slider_skullNormal_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.slider_skullNormal_uv_id], LevelSelectorPsd.slider_skullNormal_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Uber skull icon spanning x 481 to 512 and y 960 to 994.
    /// </summary>
    public static Rect slider_skullUber_rect = new Rect(481, 960, 31, 34);
    public static Rect slider_skullUber_uv = new Rect(0.8105469f, 0.4794922f, 0.015136719f, 0.016601562f);
    public static int slider_skullUber_uv_id = 0;

    /// <summary>
    /// Draws the uber skull icon.
    /// </summary>
    public static void draw_slider_skullUber(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.slider_skullUber_rect.x + offsetX, LevelSelectorPsd.slider_skullUber_rect.y + offsetY, LevelSelectorPsd.slider_skullUber_rect.width, LevelSelectorPsd.slider_skullUber_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.slider_skullUber_uv_id], LevelSelectorPsd.slider_skullUber_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Peak marker of 18 by 21 at (495, 1001).
    /// </summary>
    public static Rect slider_peak_rect = new Rect(495, 1001, 18, 21);
    public static Rect slider_peak_uv = new Rect(0.98779297f, 0.9765625f, 0.0087890625f, 0.010253906f);
    public static int slider_peak_uv_id = 0;

    /// <summary>
    /// Draws the peak marker.
    /// </summary>
    public static void draw_slider_peak(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.slider_peak_rect.x + offsetX, LevelSelectorPsd.slider_peak_rect.y + offsetY, LevelSelectorPsd.slider_peak_rect.width, LevelSelectorPsd.slider_peak_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.slider_peak_uv_id], LevelSelectorPsd.slider_peak_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Short hint spanning x 438 to 509 and y 903 to 953, above the slot.
    /// </summary>
    public static Rect slider_hint_rect = new Rect(438, 903, 71, 50);
    public static Rect slider_hint_uv = new Rect(0.5439453f, 0.39697266f, 0.03466797f, 0.024414062f);
    public static int slider_hint_uv_id = 0;

    /// <summary>
    /// Draws the short hint.
    /// </summary>
    public static void draw_slider_hint(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.slider_hint_rect.x + offsetX, LevelSelectorPsd.slider_hint_rect.y + offsetY, LevelSelectorPsd.slider_hint_rect.width, LevelSelectorPsd.slider_hint_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.slider_hint_uv_id], LevelSelectorPsd.slider_hint_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Long hint spanning x 360 to 590 and y 905 to 952, which overlaps the short hint's area.
    /// </summary>
    public static Rect slider_hintLong_rect = new Rect(360, 905, 230, 47);
    public static Rect slider_hintLong_uv = new Rect(0.5439453f, 0.37304688f, 0.11230469f, 0.022949219f);
    public static int slider_hintLong_uv_id = 0;

    /// <summary>
    /// Draws the long hint.
    /// </summary>
    public static void draw_slider_hintLong(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.slider_hintLong_rect.x + offsetX, LevelSelectorPsd.slider_hintLong_rect.y + offsetY, LevelSelectorPsd.slider_hintLong_rect.width, LevelSelectorPsd.slider_hintLong_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.slider_hintLong_uv_id], LevelSelectorPsd.slider_hintLong_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Lock icon of 34 by 49 at (458, 1015), reaching down to y 1064. lockSecret and lockBoss use
    /// the same size and UV at x 1428 and x 1341.
    /// </summary>
    public static Rect slider_lockElevator_rect = new Rect(458, 1015, 34, 49);
    public static Rect slider_lockElevator_uv = new Rect(0.82666016f, 0.47216797f, 0.016601562f, 0.023925781f);
    public static int slider_lockElevator_uv_id = 0;

    /// <summary>
    /// Draws the elevator lock icon.
    /// </summary>
    public static void draw_slider_lockElevator(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.slider_lockElevator_rect.x + offsetX, LevelSelectorPsd.slider_lockElevator_rect.y + offsetY, LevelSelectorPsd.slider_lockElevator_rect.width, LevelSelectorPsd.slider_lockElevator_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.slider_lockElevator_uv_id], LevelSelectorPsd.slider_lockElevator_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Secret lock spanning x 1428 to 1462, in the same y range as the other locks.
    /// </summary>
    public static Rect slider_lockSecret_rect = new Rect(1428, 1015, 34, 49);
    public static Rect slider_lockSecret_uv = new Rect(0.82666016f, 0.47216797f, 0.016601562f, 0.023925781f);
    public static int slider_lockSecret_uv_id = 0;

    /// <summary>
    /// Draws the secret lock icon.
    /// </summary>
    public static void draw_slider_lockSecret(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.slider_lockSecret_rect.x + offsetX, LevelSelectorPsd.slider_lockSecret_rect.y + offsetY, LevelSelectorPsd.slider_lockSecret_rect.width, LevelSelectorPsd.slider_lockSecret_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.slider_lockSecret_uv_id], LevelSelectorPsd.slider_lockSecret_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Boss lock spanning x 1341 to 1375, 87 pixels left of the secret lock.
    /// </summary>
    public static Rect slider_lockBoss_rect = new Rect(1341, 1015, 34, 49);
    public static Rect slider_lockBoss_uv = new Rect(0.82666016f, 0.47216797f, 0.016601562f, 0.023925781f);
    public static int slider_lockBoss_uv_id = 0;

    /// <summary>
    /// Draws the boss lock icon.
    /// </summary>
    public static void draw_slider_lockBoss(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.slider_lockBoss_rect.x + offsetX, LevelSelectorPsd.slider_lockBoss_rect.y + offsetY, LevelSelectorPsd.slider_lockBoss_rect.width, LevelSelectorPsd.slider_lockBoss_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.slider_lockBoss_uv_id], LevelSelectorPsd.slider_lockBoss_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Foreground piece of 53 by 53 at (1476, 971); its UV is square as well (0.025878906 on both
    /// axes).
    /// </summary>
    public static Rect slider_foreground_rect = new Rect(1476, 971, 53, 53);
    public static Rect slider_foreground_uv = new Rect(0.96875f, 0.8808594f, 0.025878906f, 0.025878906f);
    public static int slider_foreground_uv_id = 0;

    /// <summary>
    /// Draws the slider foreground. It comes last in draw_slider, so it covers anything beneath it
    /// in that area.
    /// </summary>
    public static void draw_slider_foreground(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.slider_foreground_rect.x + offsetX, LevelSelectorPsd.slider_foreground_rect.y + offsetY, LevelSelectorPsd.slider_foreground_rect.width, LevelSelectorPsd.slider_foreground_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.slider_foreground_uv_id], LevelSelectorPsd.slider_foreground_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Bounding box of the elevator group: x 1251 to 1628 and y 0 to 830.
    /// </summary>
    public static Rect elevator_rect = new Rect(1251, 0, 377, 830);

    /// <summary>
    /// Draws the elevator group from back to front: chains, base, the four saws, the foreground
    /// frame, then every state image (current, unlocked, the exclamation pieces, locked, and their
    /// hover versions), and finally the mask, which has the foreground's rect. All the state images
    /// fall within x 1351 to 1432 and y 385 to 453, so they stack, and the mask covers them
    /// wherever it is opaque.
    /// </summary>
    public static void draw_elevator(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        draw_elevator_chains(offsetX, offsetY, alpha, r, g, b);
        draw_elevator_background(offsetX, offsetY, alpha, r, g, b);
        draw_elevator_saw4(offsetX, offsetY, alpha, r, g, b);
        draw_elevator_saw3(offsetX, offsetY, alpha, r, g, b);
        draw_elevator_saw2(offsetX, offsetY, alpha, r, g, b);
        draw_elevator_saw1(offsetX, offsetY, alpha, r, g, b);
        draw_elevator_foreground(offsetX, offsetY, alpha, r, g, b);
        draw_elevator_current(offsetX, offsetY, alpha, r, g, b);
        draw_elevator_currentHover(offsetX, offsetY, alpha, r, g, b);
        draw_elevator_unlocked(offsetX, offsetY, alpha, r, g, b);
        draw_elevator_unlockedHover(offsetX, offsetY, alpha, r, g, b);
        draw_elevator_exclamationBackgroundGlow(offsetX, offsetY, alpha, r, g, b);
        draw_elevator_exclamationGlow(offsetX, offsetY, alpha, r, g, b);
        draw_elevator_exclamation(offsetX, offsetY, alpha, r, g, b);
        draw_elevator_locked(offsetX, offsetY, alpha, r, g, b);
        draw_elevator_lockedHover(offsetX, offsetY, alpha, r, g, b);
        draw_elevator_DSotMLevelSelectMask(offsetX, offsetY, alpha, r, g, b);
    }

    /// <summary>
    /// Chains spanning x 1354 to 1525, from y 0 down to 577.
    /// </summary>
    public static Rect elevator_chains_rect = new Rect(1354, 0, 171, 577);
    public static Rect elevator_chains_uv = new Rect(0.8696289f, 0.18066406f, 0.083496094f, 0.27001953f);
    public static int elevator_chains_uv_id = 0;

    /// <summary>
    /// Draws the chains first so the rest of the elevator covers them.
    /// </summary>
    public static void draw_elevator_chains(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.elevator_chains_rect.x + offsetX, LevelSelectorPsd.elevator_chains_rect.y + offsetY, LevelSelectorPsd.elevator_chains_rect.width, LevelSelectorPsd.elevator_chains_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.elevator_chains_uv_id], LevelSelectorPsd.elevator_chains_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Base spanning x 1271 to 1598 and y 738 to 830, at the bottom of the group.
    /// </summary>
    public static Rect elevator_background_rect = new Rect(1271, 738, 327, 92);
    public static Rect elevator_background_uv = new Rect(0.62060547f, 0.31298828f, 0.15966797f, 0.044921875f);
    public static int elevator_background_uv_id = 0;

    /// <summary>
    /// Draws the elevator base.
    /// </summary>
    public static void draw_elevator_background(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.elevator_background_rect.x + offsetX, LevelSelectorPsd.elevator_background_rect.y + offsetY, LevelSelectorPsd.elevator_background_rect.width, LevelSelectorPsd.elevator_background_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.elevator_background_uv_id], LevelSelectorPsd.elevator_background_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Saw of 82 by 82 at (1275, 724). saw3 has the same size and UV at x 1521, 246 pixels to the
    /// right.
    /// </summary>
    public static Rect elevator_saw4_rect = new Rect(1275, 724, 82, 82);
    public static Rect elevator_saw4_uv = new Rect(0.93115234f, 0.75878906f, 0.040039062f, 0.040039062f);
    public static int elevator_saw4_uv_id = 0;

    /// <summary>
    /// Draws saw4.
    /// </summary>
    public static void draw_elevator_saw4(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.elevator_saw4_rect.x + offsetX, LevelSelectorPsd.elevator_saw4_rect.y + offsetY, LevelSelectorPsd.elevator_saw4_rect.width, LevelSelectorPsd.elevator_saw4_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.elevator_saw4_uv_id], LevelSelectorPsd.elevator_saw4_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// saw3 matches saw4's placement on the right side.
    /// </summary>
    public static Rect elevator_saw3_rect = new Rect(1521, 724, 82, 82);
    public static Rect elevator_saw3_uv = new Rect(0.93115234f, 0.75878906f, 0.040039062f, 0.040039062f);
    public static int elevator_saw3_uv_id = 0;

    /// <summary>
    /// Draws saw3.
    /// </summary>
    public static void draw_elevator_saw3(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.elevator_saw3_rect.x + offsetX, LevelSelectorPsd.elevator_saw3_rect.y + offsetY, LevelSelectorPsd.elevator_saw3_rect.width, LevelSelectorPsd.elevator_saw3_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.elevator_saw3_uv_id], LevelSelectorPsd.elevator_saw3_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Smaller saw of 71 by 70 at (1295, 308); saw1 uses the same UV at x 1510.
    /// </summary>
    public static Rect elevator_saw2_rect = new Rect(1295, 308, 71, 70);
    public static Rect elevator_saw2_uv = new Rect(0.93115234f, 0.7236328f, 0.03466797f, 0.034179688f);
    public static int elevator_saw2_uv_id = 0;

    /// <summary>
    /// Draws saw2.
    /// </summary>
    public static void draw_elevator_saw2(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.elevator_saw2_rect.x + offsetX, LevelSelectorPsd.elevator_saw2_rect.y + offsetY, LevelSelectorPsd.elevator_saw2_rect.width, LevelSelectorPsd.elevator_saw2_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.elevator_saw2_uv_id], LevelSelectorPsd.elevator_saw2_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// saw1 spans x 1510 to 1581 and y 308 to 378.
    /// </summary>
    public static Rect elevator_saw1_rect = new Rect(1510, 308, 71, 70);
    public static Rect elevator_saw1_uv = new Rect(0.93115234f, 0.7236328f, 0.03466797f, 0.034179688f);
    public static int elevator_saw1_uv_id = 0;

    /// <summary>
    /// Draws saw1.
    /// </summary>
    public static void draw_elevator_saw1(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.elevator_saw1_rect.x + offsetX, LevelSelectorPsd.elevator_saw1_rect.y + offsetY, LevelSelectorPsd.elevator_saw1_rect.width, LevelSelectorPsd.elevator_saw1_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.elevator_saw1_uv_id], LevelSelectorPsd.elevator_saw1_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Foreground frame spanning x 1251 to 1628 and y 294 to 785; the mask element uses the same
    /// screen values.
    /// </summary>
    public static Rect elevator_foreground_rect = new Rect(1251, 294, 377, 491);
    public static Rect elevator_foreground_uv = new Rect(0.62060547f, 0.072265625f, 0.18408203f, 0.2397461f);
    public static int elevator_foreground_uv_id = 0;

    /// <summary>
    /// Draws the elevator foreground over the saws.
    /// </summary>
    public static void draw_elevator_foreground(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.elevator_foreground_rect.x + offsetX, LevelSelectorPsd.elevator_foreground_rect.y + offsetY, LevelSelectorPsd.elevator_foreground_rect.width, LevelSelectorPsd.elevator_foreground_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.elevator_foreground_uv_id], LevelSelectorPsd.elevator_foreground_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Current marker of 40 by 48 at (1371, 393). elevator_unlocked_rect has the same values, so
    /// those two states are drawn in one spot.
    /// </summary>
    public static Rect elevator_current_rect = new Rect(1371, 393, 40, 48);
    public static Rect elevator_current_uv = new Rect(0.8432617f, 0.50439453f, 0.01953125f, 0.0234375f);
    public static int elevator_current_uv_id = 0;

    /// <summary>
    /// Draws the current marker.
    /// </summary>
    public static void draw_elevator_current(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.elevator_current_rect.x + offsetX, LevelSelectorPsd.elevator_current_rect.y + offsetY, LevelSelectorPsd.elevator_current_rect.width, LevelSelectorPsd.elevator_current_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.elevator_current_uv_id], LevelSelectorPsd.elevator_current_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Image button for the current marker: it draws the image on Repaint and returns true for a
    /// left press inside its shifted rect. Its zone overlaps the hover, unlocked, exclamation and
    /// locked zones. When several of these buttons are called in one pass, the first one called
    /// whose zone contains the cursor takes the press and the rest return false.
    /// </summary>
    public static bool button_elevator_current(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        // http://answers.unity3d.com/questions/12788/make-a-transparent-unity-gui-button-not-gui-box.html
        int id = GUIUtility.GetControlID(FocusType.Passive);
        var type = Event.current.GetTypeForControl(id);
        bool result = false;
        if (type == EventType.Repaint)
        {
            draw_elevator_current(offsetX, offsetY, alpha, r, g, b);
        }
        else if (type == EventType.MouseDown)
        {
            // Before offsets, the zone spans x 1371 to 1411 and y 393 to 441.
            Rect theRect = new Rect(LevelSelectorPsd.elevator_current_rect);
            theRect.x += offsetX;
            theRect.y += offsetY;
            // A cursor at (1411, 400) misses here on the exclusive right edge, while the hover
            // zone, which reaches 1416, would take it if called.
            if (Event.current.button == 0 && theRect.Contains(GameCursor.position))
            {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }

        return result;
    }

    /// <summary>
    /// The hover version grows the current rect by 5 pixels on every side: 1371 - 5 = 1366, width
    /// 40 + 10 = 50, height 48 + 10 = 58.
    /// </summary>
    public static Rect elevator_currentHover_rect = new Rect(1366, 388, 50, 58);
    public static Rect elevator_currentHover_uv = new Rect(0.8442383f, 0.47509766f, 0.024414062f, 0.028320312f);
    public static int elevator_currentHover_uv_id = 0;

    /// <summary>
    /// Draws the current hover image.
    /// </summary>
    public static void draw_elevator_currentHover(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.elevator_currentHover_rect.x + offsetX, LevelSelectorPsd.elevator_currentHover_rect.y + offsetY, LevelSelectorPsd.elevator_currentHover_rect.width, LevelSelectorPsd.elevator_currentHover_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.elevator_currentHover_uv_id], LevelSelectorPsd.elevator_currentHover_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Image button over the larger hover rect, so its zone catches presses up to 5 pixels outside
    /// the current marker.
    /// </summary>
    public static bool button_elevator_currentHover(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        // http://answers.unity3d.com/questions/12788/make-a-transparent-unity-gui-button-not-gui-box.html
        int id = GUIUtility.GetControlID(FocusType.Passive);
        var type = Event.current.GetTypeForControl(id);
        bool result = false;
        if (type == EventType.Repaint)
        {
            draw_elevator_currentHover(offsetX, offsetY, alpha, r, g, b);
        }
        else if (type == EventType.MouseDown)
        {
            // Before offsets, the zone spans x 1366 to 1416 and y 388 to 446.
            Rect theRect = new Rect(LevelSelectorPsd.elevator_currentHover_rect);
            theRect.x += offsetX;
            theRect.y += offsetY;
            if (Event.current.button == 0 && theRect.Contains(GameCursor.position))
            {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }

        return result;
    }

    /// <summary>
    /// Unlocked marker in the same rect as the current marker, (1371, 393, 40, 48), with its own
    /// UV.
    /// </summary>
    public static Rect elevator_unlocked_rect = new Rect(1371, 393, 40, 48);
    public static Rect elevator_unlocked_uv = new Rect(0.57958984f, 0.39794922f, 0.01953125f, 0.0234375f);
    public static int elevator_unlocked_uv_id = 0;

    /// <summary>
    /// Draws the unlocked marker.
    /// </summary>
    public static void draw_elevator_unlocked(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.elevator_unlocked_rect.x + offsetX, LevelSelectorPsd.elevator_unlocked_rect.y + offsetY, LevelSelectorPsd.elevator_unlocked_rect.width, LevelSelectorPsd.elevator_unlocked_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.elevator_unlocked_uv_id], LevelSelectorPsd.elevator_unlocked_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Image button for the unlocked marker. Its hit zone is the same as button_elevator_current's,
    /// so only call order separates the two.
    /// </summary>
    public static bool button_elevator_unlocked(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        // http://answers.unity3d.com/questions/12788/make-a-transparent-unity-gui-button-not-gui-box.html
        int id = GUIUtility.GetControlID(FocusType.Passive);
        var type = Event.current.GetTypeForControl(id);
        bool result = false;
        if (type == EventType.Repaint)
        {
            draw_elevator_unlocked(offsetX, offsetY, alpha, r, g, b);
        }
        else if (type == EventType.MouseDown)
        {
            // The offsets apply to this copy; elevator_unlocked_rect itself does not move.
            Rect theRect = new Rect(LevelSelectorPsd.elevator_unlocked_rect);
            theRect.x += offsetX;
            theRect.y += offsetY;
            if (Event.current.button == 0 && theRect.Contains(GameCursor.position))
            {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }

        return result;
    }

    /// <summary>
    /// The hover rect grows the unlocked rect by 5 pixels on the left and right but only 4 at the
    /// top and bottom: y 393 - 4 = 389, height 48 + 8 = 56.
    /// </summary>
    public static Rect elevator_unlockedHover_rect = new Rect(1366, 389, 50, 56);
    public static Rect elevator_unlockedHover_uv = new Rect(0.78125f, 0.3305664f, 0.024414062f, 0.02734375f);
    public static int elevator_unlockedHover_uv_id = 0;

    /// <summary>
    /// Draws the unlocked hover image.
    /// </summary>
    public static void draw_elevator_unlockedHover(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.elevator_unlockedHover_rect.x + offsetX, LevelSelectorPsd.elevator_unlockedHover_rect.y + offsetY, LevelSelectorPsd.elevator_unlockedHover_rect.width, LevelSelectorPsd.elevator_unlockedHover_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.elevator_unlockedHover_uv_id], LevelSelectorPsd.elevator_unlockedHover_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Image button over the unlocked hover rect.
    /// </summary>
    public static bool button_elevator_unlockedHover(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        // http://answers.unity3d.com/questions/12788/make-a-transparent-unity-gui-button-not-gui-box.html
        int id = GUIUtility.GetControlID(FocusType.Passive);
        var type = Event.current.GetTypeForControl(id);
        bool result = false;
        if (type == EventType.Repaint)
        {
            draw_elevator_unlockedHover(offsetX, offsetY, alpha, r, g, b);
        }
        else if (type == EventType.MouseDown)
        {
            // Before offsets, the zone spans x 1366 to 1416 and y 389 to 445.
            Rect theRect = new Rect(LevelSelectorPsd.elevator_unlockedHover_rect);
            theRect.x += offsetX;
            theRect.y += offsetY;
            if (Event.current.button == 0 && theRect.Contains(GameCursor.position))
            {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }

        return result;
    }

    /// <summary>
    /// Background glow for the exclamation, 81 by 68 at (1351, 385), the largest of the state
    /// rects.
    /// </summary>
    public static Rect elevator_exclamationBackgroundGlow_rect = new Rect(1351, 385, 81, 68);
    public static Rect elevator_exclamationBackgroundGlow_uv = new Rect(0.8027344f, 0.39453125f, 0.03955078f, 0.033203125f);
    public static int elevator_exclamationBackgroundGlow_uv_id = 0;

    /// <summary>
    /// Draws the exclamation background glow.
    /// </summary>
    public static void draw_elevator_exclamationBackgroundGlow(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.elevator_exclamationBackgroundGlow_rect.x + offsetX, LevelSelectorPsd.elevator_exclamationBackgroundGlow_rect.y + offsetY, LevelSelectorPsd.elevator_exclamationBackgroundGlow_rect.width, LevelSelectorPsd.elevator_exclamationBackgroundGlow_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.elevator_exclamationBackgroundGlow_uv_id], LevelSelectorPsd.elevator_exclamationBackgroundGlow_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Image button over the glow rect. Its zone (1351 to 1432, 385 to 453) contains every other
    /// state zone, so calling it first would take presses meant for any of them.
    /// </summary>
    public static bool button_elevator_exclamationBackgroundGlow(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        // http://answers.unity3d.com/questions/12788/make-a-transparent-unity-gui-button-not-gui-box.html
        int id = GUIUtility.GetControlID(FocusType.Passive);
        var type = Event.current.GetTypeForControl(id);
        bool result = false;
        if (type == EventType.Repaint)
        {
            draw_elevator_exclamationBackgroundGlow(offsetX, offsetY, alpha, r, g, b);
        }
        else if (type == EventType.MouseDown)
        {
            // Shifted copy of the glow rect.
            Rect theRect = new Rect(LevelSelectorPsd.elevator_exclamationBackgroundGlow_rect);
            theRect.x += offsetX;
            theRect.y += offsetY;
            if (Event.current.button == 0 && theRect.Contains(GameCursor.position))
            {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }

        return result;
    }

    /// <summary>
    /// Exclamation glow of 23 by 33 at (1380, 403).
    /// </summary>
    public static Rect elevator_exclamationGlow_rect = new Rect(1380, 403, 23, 33);
    public static Rect elevator_exclamationGlow_uv = new Rect(0.98779297f, 0.95947266f, 0.011230469f, 0.016113281f);
    public static int elevator_exclamationGlow_uv_id = 0;

    /// <summary>
    /// Draws the exclamation glow.
    /// </summary>
    public static void draw_elevator_exclamationGlow(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.elevator_exclamationGlow_rect.x + offsetX, LevelSelectorPsd.elevator_exclamationGlow_rect.y + offsetY, LevelSelectorPsd.elevator_exclamationGlow_rect.width, LevelSelectorPsd.elevator_exclamationGlow_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.elevator_exclamationGlow_uv_id], LevelSelectorPsd.elevator_exclamationGlow_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Image button over the exclamation glow's small rect.
    /// </summary>
    public static bool button_elevator_exclamationGlow(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        // http://answers.unity3d.com/questions/12788/make-a-transparent-unity-gui-button-not-gui-box.html
        int id = GUIUtility.GetControlID(FocusType.Passive);
        var type = Event.current.GetTypeForControl(id);
        bool result = false;
        if (type == EventType.Repaint)
        {
            draw_elevator_exclamationGlow(offsetX, offsetY, alpha, r, g, b);
        }
        else if (type == EventType.MouseDown)
        {
            // Before offsets, the zone spans x 1380 to 1403 and y 403 to 436.
            Rect theRect = new Rect(LevelSelectorPsd.elevator_exclamationGlow_rect);
            theRect.x += offsetX;
            theRect.y += offsetY;
            if (Event.current.button == 0 && theRect.Contains(GameCursor.position))
            {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }

        return result;
    }

    /// <summary>
    /// Exclamation mark of 15 by 32 at (1384, 402). It sits inside the glow horizontally (1384 to
    /// 1399 within 1380 to 1403) but starts one pixel higher.
    /// </summary>
    public static Rect elevator_exclamation_rect = new Rect(1384, 402, 15, 32);
    public static Rect elevator_exclamation_uv = new Rect(0.98779297f, 0.9428711f, 0.0073242188f, 0.015625f);
    public static int elevator_exclamation_uv_id = 0;

    /// <summary>
    /// Draws the exclamation mark; draw_elevator calls it after the glow so it lands on top.
    /// </summary>
    public static void draw_elevator_exclamation(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.elevator_exclamation_rect.x + offsetX, LevelSelectorPsd.elevator_exclamation_rect.y + offsetY, LevelSelectorPsd.elevator_exclamation_rect.width, LevelSelectorPsd.elevator_exclamation_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.elevator_exclamation_uv_id], LevelSelectorPsd.elevator_exclamation_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Image button over the exclamation mark, the smallest zone among the elevator state buttons.
    /// </summary>
    public static bool button_elevator_exclamation(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        // http://answers.unity3d.com/questions/12788/make-a-transparent-unity-gui-button-not-gui-box.html
        int id = GUIUtility.GetControlID(FocusType.Passive);
        var type = Event.current.GetTypeForControl(id);
        bool result = false;
        if (type == EventType.Repaint)
        {
            draw_elevator_exclamation(offsetX, offsetY, alpha, r, g, b);
        }
        else if (type == EventType.MouseDown)
        {
            // Before offsets, the zone spans x 1384 to 1399 and y 402 to 434.
            Rect theRect = new Rect(LevelSelectorPsd.elevator_exclamation_rect);
            theRect.x += offsetX;
            theRect.y += offsetY;
            if (Event.current.button == 0 && theRect.Contains(GameCursor.position))
            {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }

        return result;
    }

    /// <summary>
    /// Locked marker of 66 by 54 at (1358, 390); lockedHover has the same rect.
    /// </summary>
    public static Rect elevator_locked_rect = new Rect(1358, 390, 66, 54);
    public static Rect elevator_locked_uv = new Rect(0.8027344f, 0.3671875f, 0.032226562f, 0.026367188f);
    public static int elevator_locked_uv_id = 0;

    /// <summary>
    /// Draws the locked marker.
    /// </summary>
    public static void draw_elevator_locked(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.elevator_locked_rect.x + offsetX, LevelSelectorPsd.elevator_locked_rect.y + offsetY, LevelSelectorPsd.elevator_locked_rect.width, LevelSelectorPsd.elevator_locked_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.elevator_locked_uv_id], LevelSelectorPsd.elevator_locked_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Image button for the locked marker.
    /// </summary>
    public static bool button_elevator_locked(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        // http://answers.unity3d.com/questions/12788/make-a-transparent-unity-gui-button-not-gui-box.html
        int id = GUIUtility.GetControlID(FocusType.Passive);
        var type = Event.current.GetTypeForControl(id);
        bool result = false;
        if (type == EventType.Repaint)
        {
            draw_elevator_locked(offsetX, offsetY, alpha, r, g, b);
        }
        else if (type == EventType.MouseDown)
        {
            // Before offsets, the zone spans x 1358 to 1424 and y 390 to 444.
            Rect theRect = new Rect(LevelSelectorPsd.elevator_locked_rect);
            theRect.x += offsetX;
            theRect.y += offsetY;
            if (Event.current.button == 0 && theRect.Contains(GameCursor.position))
            {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }

        return result;
    }

    /// <summary>
    /// Same screen rect as the locked marker but a different UV, so switching between the two draws
    /// changes only the image, not the position.
    /// </summary>
    public static Rect elevator_lockedHover_rect = new Rect(1358, 390, 66, 54);
    public static Rect elevator_lockedHover_uv = new Rect(0.9667969f, 0.7314453f, 0.032226562f, 0.026367188f);
    public static int elevator_lockedHover_uv_id = 0;

    /// <summary>
    /// Draws the locked hover image.
    /// </summary>
    public static void draw_elevator_lockedHover(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.elevator_lockedHover_rect.x + offsetX, LevelSelectorPsd.elevator_lockedHover_rect.y + offsetY, LevelSelectorPsd.elevator_lockedHover_rect.width, LevelSelectorPsd.elevator_lockedHover_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.elevator_lockedHover_uv_id], LevelSelectorPsd.elevator_lockedHover_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Image button whose zone is exactly the same as button_elevator_locked's.
    /// </summary>
    public static bool button_elevator_lockedHover(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        // http://answers.unity3d.com/questions/12788/make-a-transparent-unity-gui-button-not-gui-box.html
        int id = GUIUtility.GetControlID(FocusType.Passive);
        var type = Event.current.GetTypeForControl(id);
        bool result = false;
        if (type == EventType.Repaint)
        {
            draw_elevator_lockedHover(offsetX, offsetY, alpha, r, g, b);
        }
        else if (type == EventType.MouseDown)
        {
            Rect theRect = new Rect(LevelSelectorPsd.elevator_lockedHover_rect);
            theRect.x += offsetX;
            theRect.y += offsetY;
            if (Event.current.button == 0 && theRect.Contains(GameCursor.position))
            {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }

        return result;
    }

    /// <summary>
    /// Mask with the same screen rect as the elevator foreground (1251, 294, 377, 491) and the same
    /// UV size (0.18408203 by 0.2397461), at a different place in the atlas.
    /// </summary>
    public static Rect elevator_DSotMLevelSelectMask_rect = new Rect(1251, 294, 377, 491);
    public static Rect elevator_DSotMLevelSelectMask_uv = new Rect(0.00048828125f, 0.0024414062f, 0.18408203f, 0.2397461f);
    public static int elevator_DSotMLevelSelectMask_uv_id = 0;

    /// <summary>
    /// Draws the mask, the last call in draw_elevator.
    /// </summary>
    public static void draw_elevator_DSotMLevelSelectMask(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        Color c1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTextureWithTexCoords(new Rect(LevelSelectorPsd.elevator_DSotMLevelSelectMask_rect.x + offsetX, LevelSelectorPsd.elevator_DSotMLevelSelectMask_rect.y + offsetY, LevelSelectorPsd.elevator_DSotMLevelSelectMask_rect.width, LevelSelectorPsd.elevator_DSotMLevelSelectMask_rect.height), LevelSelectorPsd.atlases[LevelSelectorPsd.elevator_DSotMLevelSelectMask_uv_id], LevelSelectorPsd.elevator_DSotMLevelSelectMask_uv);
        GUI.color = c1;
    }

    /// <summary>
    /// Image button over the whole mask rect, x 1251 to 1628 and y 294 to 785, which encloses every
    /// other elevator button zone; if called before them, it would take all their presses.
    /// </summary>
    public static bool button_elevator_DSotMLevelSelectMask(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1f, float g = 1f, float b = 1f)
    {
        // http://answers.unity3d.com/questions/12788/make-a-transparent-unity-gui-button-not-gui-box.html
        int id = GUIUtility.GetControlID(FocusType.Passive);
        var type = Event.current.GetTypeForControl(id);
        bool result = false;
        if (type == EventType.Repaint)
        {
            draw_elevator_DSotMLevelSelectMask(offsetX, offsetY, alpha, r, g, b);
        }
        else if (type == EventType.MouseDown)
        {
            // Shifted copy; with an offset of (0, -294), the zone starts at y 0.
            Rect theRect = new Rect(LevelSelectorPsd.elevator_DSotMLevelSelectMask_rect);
            theRect.x += offsetX;
            theRect.y += offsetY;
            if (Event.current.button == 0 && theRect.Contains(GameCursor.position))
            {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }

        return result;
    }

    /// <summary>
    /// Draws every element at its layout position with no offset and no tint, in the same order as
    /// the group methods, which gives a full preview of the screen. It calls no button_ method, so
    /// it handles no input, and it draws all states at once, including both slots at (385, 383) and
    /// every elevator state. The image elements need init first; the _area boxes draw either way.
    /// </summary>
    public static void draw_document()
    {
        // The highlight and title come first, so the captions and panels drawn later paint over
        // them.
        draw_playLevelHighlight(0, 0, 1, 1f, 1f, 1f);
        draw_titleBackground(0, 0, 1, 1f, 1f, 1f);
        draw_buttonPlayExtended_area(0, 0, 1, 1f, 1f, 1f);
        draw_buttonRightExtended_area(0, 0, 1, 1f, 1f, 1f);
        draw_rightExtendedGlow(0, 0, 1, 1f, 1f, 1f);
        draw_buttonLeftExtended_area(0, 0, 1, 1f, 1f, 1f);
        draw_leftExtendedGlow(0, 0, 1, 1f, 1f, 1f);
        draw_playLevelCaption(0, 0, 1, 1f, 1f, 1f);
        draw_levelPanelName(0, 0, 1, 1f, 1f, 1f);
        // The level panel elements are listed one by one here, in draw_levelPanel's order, instead
        // of calling that method.
        draw_levelPanel_background(0, 0, 1, 1f, 1f, 1f);
        draw_levelPanel_tries_area(0, 0, 1, 1f, 1f, 1f);
        draw_levelPanel_deaths_area(0, 0, 1, 1f, 1f, 1f);
        draw_levelPanel_restarts_area(0, 0, 1, 1f, 1f, 1f);
        draw_levelPanel_finishes_area(0, 0, 1, 1f, 1f, 1f);
        draw_levelPanel_triesValue_area(0, 0, 1, 1f, 1f, 1f);
        draw_levelPanel_deathsValue_area(0, 0, 1, 1f, 1f, 1f);
        draw_levelPanel_restartsValue_area(0, 0, 1, 1f, 1f, 1f);
        draw_levelPanel_finishesValue_area(0, 0, 1, 1f, 1f, 1f);
        draw_levelPanel_tauntCountSlot(0, 0, 1, 1f, 1f, 1f);
        draw_levelPanel_tauntSmall(0, 0, 1, 1f, 1f, 1f);
        draw_levelPanel_baconCountSlot(0, 0, 1, 1f, 1f, 1f);
        draw_levelPanel_baconSmall(0, 0, 1, 1f, 1f, 1f);
        draw_levelPanel_skullCountSlot(0, 0, 1, 1f, 1f, 1f);
        draw_levelPanel_skullCountNormal(0, 0, 1, 1f, 1f, 1f);
        draw_levelPanel_skullUberCountSlot(0, 0, 1, 1f, 1f, 1f);
        draw_levelPanel_skullCountUber(0, 0, 1, 1f, 1f, 1f);
        // Circle stats are drawn after the level panel. Their rects overlap (y 273 to 807 against
        // 303 to 731), so the circle stats background covers the level panel wherever it is
        // opaque.
        draw_circleStats_background(0, 0, 1, 1f, 1f, 1f);
        draw_circleStats_taunts_area(0, 0, 1, 1f, 1f, 1f);
        draw_circleStats_skullsUber_area(0, 0, 1, 1f, 1f, 1f);
        draw_circleStats_skullsNormal_area(0, 0, 1, 1f, 1f, 1f);
        draw_circleStats_totalValue_area(0, 0, 1, 1f, 1f, 1f);
        draw_circleStats_totalText_area(0, 0, 1, 1f, 1f, 1f);
        draw_circleStats_zoneName_area(0, 0, 1, 1f, 1f, 1f);
        draw_circleStats_tries_area(0, 0, 1, 1f, 1f, 1f);
        draw_circleStats_deaths_area(0, 0, 1, 1f, 1f, 1f);
        draw_circleStats_restarts_area(0, 0, 1, 1f, 1f, 1f);
        draw_circleStats_finishes_area(0, 0, 1, 1f, 1f, 1f);
        draw_circleStats_triesValue_area(0, 0, 1, 1f, 1f, 1f);
        draw_circleStats_deathsValue_area(0, 0, 1, 1f, 1f, 1f);
        draw_circleStats_restartsValue_area(0, 0, 1, 1f, 1f, 1f);
        draw_circleStats_finishesValue_area(0, 0, 1, 1f, 1f, 1f);
        // The buttons are drawn as plain images here; draw_buttonBack does no hit testing.
        draw_buttonBack(0, 0, 1, 1f, 1f, 1f);
        draw_buttonBackReserved_area(0, 0, 1, 1f, 1f, 1f);
        draw_buttonPlay(0, 0, 1, 1f, 1f, 1f);
        draw_buttonUp(0, 0, 1, 1f, 1f, 1f);
        draw_lockBackground(0, 0, 1, 1f, 1f, 1f);
        draw_lockTaunt(0, 0, 1, 1f, 1f, 1f);
        draw_lockBacon(0, 0, 1, 1f, 1f, 1f);
        draw_lockSkull(0, 0, 1, 1f, 1f, 1f);
        draw_lockText_area(0, 0, 1, 1f, 1f, 1f);
        draw_lockKeyBackground(0, 0, 1, 1f, 1f, 1f);
        draw_lockKey(0, 0, 1, 1f, 1f, 1f);
        draw_lockKeyText_area(0, 0, 1, 1f, 1f, 1f);
        // Slider elements, in draw_slider's order.
        draw_slider_background(0, 0, 1, 1f, 1f, 1f);
        draw_slider_elevatorIcon(0, 0, 1, 1f, 1f, 1f);
        draw_slider_elevatorGlow(0, 0, 1, 1f, 1f, 1f);
        draw_slider_slot_area(0, 0, 1, 1f, 1f, 1f);
        draw_slider_selected(0, 0, 1, 1f, 1f, 1f);
        draw_slider_hover(0, 0, 1, 1f, 1f, 1f);
        draw_slider_taunt(0, 0, 1, 1f, 1f, 1f);
        draw_slider_bacon(0, 0, 1, 1f, 1f, 1f);
        draw_slider_skullNormal(0, 0, 1, 1f, 1f, 1f);
        draw_slider_skullUber(0, 0, 1, 1f, 1f, 1f);
        draw_slider_peak(0, 0, 1, 1f, 1f, 1f);
        draw_slider_hint(0, 0, 1, 1f, 1f, 1f);
        draw_slider_hintLong(0, 0, 1, 1f, 1f, 1f);
        draw_slider_lockElevator(0, 0, 1, 1f, 1f, 1f);
        draw_slider_lockSecret(0, 0, 1, 1f, 1f, 1f);
        draw_slider_lockBoss(0, 0, 1, 1f, 1f, 1f);
        draw_slider_foreground(0, 0, 1, 1f, 1f, 1f);
        // Elevator elements, in draw_elevator's order, ending with the mask on top of the whole
        // preview.
        draw_elevator_chains(0, 0, 1, 1f, 1f, 1f);
        draw_elevator_background(0, 0, 1, 1f, 1f, 1f);
        draw_elevator_saw4(0, 0, 1, 1f, 1f, 1f);
        draw_elevator_saw3(0, 0, 1, 1f, 1f, 1f);
        draw_elevator_saw2(0, 0, 1, 1f, 1f, 1f);
        draw_elevator_saw1(0, 0, 1, 1f, 1f, 1f);
        draw_elevator_foreground(0, 0, 1, 1f, 1f, 1f);
        draw_elevator_current(0, 0, 1, 1f, 1f, 1f);
        draw_elevator_currentHover(0, 0, 1, 1f, 1f, 1f);
        draw_elevator_unlocked(0, 0, 1, 1f, 1f, 1f);
        draw_elevator_unlockedHover(0, 0, 1, 1f, 1f, 1f);
        draw_elevator_exclamationBackgroundGlow(0, 0, 1, 1f, 1f, 1f);
        draw_elevator_exclamationGlow(0, 0, 1, 1f, 1f, 1f);
        draw_elevator_exclamation(0, 0, 1, 1f, 1f, 1f);
        draw_elevator_locked(0, 0, 1, 1f, 1f, 1f);
        draw_elevator_lockedHover(0, 0, 1, 1f, 1f, 1f);
        draw_elevator_DSotMLevelSelectMask(0, 0, 1, 1f, 1f, 1f);
    }
}
