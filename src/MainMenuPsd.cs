/*
 * Lays out a fixed 1920 by 1080 main-menu screen for Unity's immediate-mode GUI. Each element
 * keeps its position and size as separate public static floats plus a matching Rect, and most also
 * hold a Texture. init must run before drawing, because it is the only code that fills the Texture
 * fields from Resources. Each draw_ method paints one element at its stored position, shifted by
 * an offset and tinted by a colour, and restores GUI.color afterwards. Each button_ method wraps a
 * draw_ method: it draws on the Repaint pass and, on a MouseDown pass, tests its stored Rect
 * against GameCursor.position. All state is static, so every caller shares one set of positions
 * and textures.
 */
using System;
using UnityEngine;

/// <summary>
/// Each element uses the same field pattern. name_x, name_y, name_width and name_height feed the
/// draw_ method, name_rect feeds the button_ hit test, and a plain name field holds the loaded
/// Texture. The floats and the Rect start with identical numbers but nothing links them. Moving an
/// element at runtime therefore means updating both, or the clickable area drifts away from the
/// painted image.
/// </summary>
public class MainMenuPsd
{
    /// <summary>
    /// Private flag that makes init run its loads once. The class never clears it.
    /// </summary>
    private static bool inited = false;
    public static float background_x = 0F;
    public static float background_y = 0F;
    public static float background_width = 1920F;
    public static float background_height = 1080F;
    public static string background_value = "";
    /// <summary>
    /// Covers the whole canvas. Coordinates are IMGUI pixels with the origin at the top-left and y
    /// growing downward. The class applies no scaling, so the layout fills the screen only when GUI
    /// space is 1920 by 1080.
    /// </summary>
    public static Rect background_rect = new Rect(0F, 0F, 1920F, 1080F);
    /// <summary>
    /// Like every Texture field here, this stays null until init runs, and it stays null if
    /// Resources.Load finds no asset at its path.
    /// </summary>
    public static Texture background;
    /// <summary>
    /// marty has the same full-canvas size as background, so draw_document layers a second
    /// full-screen image directly over it.
    /// </summary>
    public static float marty_x = 0F;
    public static float marty_y = 0F;
    public static float marty_width = 1920F;
    public static float marty_height = 1080F;
    public static string marty_value = "";
    public static Rect marty_rect = new Rect(0F, 0F, 1920F, 1080F);
    public static Texture marty;
    /// <summary>
    /// seum spans x 64 to 712 and y 52 to 428.
    /// </summary>
    public static float seum_x = 64F;
    public static float seum_y = 52F;
    public static float seum_width = 648F;
    public static float seum_height = 376F;
    public static string seum_value = "";
    public static Rect seum_rect = new Rect(64F, 52F, 648F, 376F);
    public static Texture seum;
    /// <summary>
    /// levelEditorUpdate spans x 153 to 667 and starts at y 417, 11 pixels above seum's bottom edge
    /// at 428. The two overlap in that strip, and levelEditorUpdate, drawn later by draw_document,
    /// covers seum there.
    /// </summary>
    public static float levelEditorUpdate_x = 153F;
    public static float levelEditorUpdate_y = 417F;
    public static float levelEditorUpdate_width = 514F;
    public static float levelEditorUpdate_height = 132F;
    public static string levelEditorUpdate_value = "";
    public static Rect levelEditorUpdate_rect = new Rect(153F, 417F, 514F, 132F);
    public static Texture levelEditorUpdate;
    /// <summary>
    /// headup spans x 263 to 343 and y 828 to 998.
    /// </summary>
    public static float headup_x = 263F;
    public static float headup_y = 828F;
    public static float headup_width = 80F;
    public static float headup_height = 170F;
    public static string headup_value = "";
    public static Rect headup_rect = new Rect(263F, 828F, 80F, 170F);
    public static Texture headup;
    /// <summary>
    /// pine spans x 120 to 232 and y 815 to 998, so its bottom edge lines up with headup's at 998.
    /// </summary>
    public static float pine_x = 120F;
    public static float pine_y = 815F;
    public static float pine_width = 112F;
    public static float pine_height = 183F;
    public static string pine_value = "";
    public static Rect pine_rect = new Rect(120F, 815F, 112F, 183F);
    public static Texture pine;
    /// <summary>
    /// The right-hand button column shares x 1519 and a 284 by 141 size, so each button spans x
    /// 1519 to 1803. Exit is the lowest button, from y 879 to 1020.
    /// </summary>
    public static float buttonExit_x = 1519F;
    public static float buttonExit_y = 879F;
    public static float buttonExit_width = 284F;
    public static float buttonExit_height = 141F;
    public static string buttonExit_value = "";
    public static Rect buttonExit_rect = new Rect(1519F, 879F, 284F, 141F);
    public static Texture buttonExit;
    /// <summary>
    /// The rows step upward by 91 pixels (879, 788, 697, 606), which is less than the 141 height.
    /// Neighbouring buttons therefore overlap by 50 pixels: a click at y 900 falls inside both Exit
    /// (879 to 1020) and Credits (788 to 929).
    /// </summary>
    public static float buttonCredits_x = 1519F;
    public static float buttonCredits_y = 788F;
    public static float buttonCredits_width = 284F;
    public static float buttonCredits_height = 141F;
    public static string buttonCredits_value = "";
    public static Rect buttonCredits_rect = new Rect(1519F, 788F, 284F, 141F);
    public static Texture buttonCredits;
    public static float buttonOptions_x = 1519F;
    public static float buttonOptions_y = 697F;
    public static float buttonOptions_width = 284F;
    public static float buttonOptions_height = 141F;
    public static string buttonOptions_value = "";
    public static Rect buttonOptions_rect = new Rect(1519F, 697F, 284F, 141F);
    public static Texture buttonOptions;
    public static float buttonExtras_x = 1519F;
    public static float buttonExtras_y = 606F;
    public static float buttonExtras_width = 284F;
    public static float buttonExtras_height = 141F;
    public static string buttonExtras_value = "";
    public static Rect buttonExtras_rect = new Rect(1519F, 606F, 284F, 141F);
    public static Texture buttonExtras;
    /// <summary>
    /// PitOfFame sits 93 pixels above Extras (606 minus 513) rather than 91, and spans y 513 to
    /// 654.
    /// </summary>
    public static float buttonPitOfFame_x = 1519F;
    public static float buttonPitOfFame_y = 513F;
    public static float buttonPitOfFame_width = 284F;
    public static float buttonPitOfFame_height = 141F;
    public static string buttonPitOfFame_value = "";
    public static Rect buttonPitOfFame_rect = new Rect(1519F, 513F, 284F, 141F);
    public static Texture buttonPitOfFame;
    /// <summary>
    /// Workshop spans y 303 to 444. That leaves a 69-pixel band from 444 to 513 in the column where
    /// no button sits.
    /// </summary>
    public static float buttonWorkshop_x = 1519F;
    public static float buttonWorkshop_y = 303F;
    public static float buttonWorkshop_width = 284F;
    public static float buttonWorkshop_height = 141F;
    public static string buttonWorkshop_value = "";
    public static Rect buttonWorkshop_rect = new Rect(1519F, 303F, 284F, 141F);
    public static Texture buttonWorkshop;
    /// <summary>
    /// From Workshop upward the 91-pixel step resumes: Endless 212, Speedrun 121, SinglePlayer 30.
    /// </summary>
    public static float buttonEndless_x = 1519F;
    public static float buttonEndless_y = 212F;
    public static float buttonEndless_width = 284F;
    public static float buttonEndless_height = 141F;
    public static string buttonEndless_value = "";
    public static Rect buttonEndless_rect = new Rect(1519F, 212F, 284F, 141F);
    public static Texture buttonEndless;
    public static float buttonSpeedrun_x = 1519F;
    public static float buttonSpeedrun_y = 121F;
    public static float buttonSpeedrun_width = 284F;
    public static float buttonSpeedrun_height = 141F;
    public static string buttonSpeedrun_value = "";
    public static Rect buttonSpeedrun_rect = new Rect(1519F, 121F, 284F, 141F);
    public static Texture buttonSpeedrun;
    /// <summary>
    /// dlc spans x 166 to 650 and y 432 to 724, which lies largely over levelEditorUpdate's
    /// rectangle (x 153 to 667, y 417 to 549).
    /// </summary>
    public static float dlc_x = 166F;
    public static float dlc_y = 432F;
    public static float dlc_width = 484F;
    public static float dlc_height = 292F;
    public static string dlc_value = "";
    public static Rect dlc_rect = new Rect(166F, 432F, 484F, 292F);
    public static Texture dlc;
    /// <summary>
    /// SinglePlayer is the topmost column button, spanning y 30 to 171. It overlaps Speedrun from
    /// 121 to 171.
    /// </summary>
    public static float buttonSinglePlayer_x = 1519F;
    public static float buttonSinglePlayer_y = 30F;
    public static float buttonSinglePlayer_width = 284F;
    public static float buttonSinglePlayer_height = 141F;
    public static string buttonSinglePlayer_value = "";
    public static Rect buttonSinglePlayer_rect = new Rect(1519F, 30F, 284F, 141F);
    public static Texture buttonSinglePlayer;
    /// <summary>
    /// ChangePlayer has the same size and y as Exit (879 to 1020) but sits mid-screen, from x 817
    /// to 1101.
    /// </summary>
    public static float buttonChangePlayer_x = 817F;
    public static float buttonChangePlayer_y = 879F;
    public static float buttonChangePlayer_width = 284F;
    public static float buttonChangePlayer_height = 141F;
    public static string buttonChangePlayer_value = "";
    public static Rect buttonChangePlayer_rect = new Rect(817F, 879F, 284F, 141F);
    public static Texture buttonChangePlayer;
    /// <summary>
    /// Spans x 751 to 1162 and y 882 to 1052.
    /// </summary>
    public static float steamNameBackground_x = 751F;
    public static float steamNameBackground_y = 882F;
    public static float steamNameBackground_width = 411F;
    public static float steamNameBackground_height = 170F;
    public static string steamNameBackground_value = "";
    public static Rect steamNameBackground_rect = new Rect(751F, 882F, 411F, 170F);
    public static Texture steamNameBackground;
    /// <summary>
    /// This area and the other _area elements have no Texture field. Their draw methods paint an
    /// empty box instead. The field spans x 774 to 1143, inset 23 pixels on the left and 19 on the
    /// right of steamNameBackground, and sits 57 pixels below its top.
    /// </summary>
    public static float steamName_area_x = 774F;
    public static float steamName_area_y = 939F;
    public static float steamName_area_width = 369F;
    public static float steamName_area_height = 39F;
    public static string steamName_area_value = "";
    public static Rect steamName_area_rect = new Rect(774F, 939F, 369F, 39F);
    /// <summary>
    /// Has the same shape as steamNameBackground, placed 60 pixels higher (822 versus 882).
    /// </summary>
    public static float playerNameBackground_x = 751F;
    public static float playerNameBackground_y = 822F;
    public static float playerNameBackground_width = 411F;
    public static float playerNameBackground_height = 170F;
    public static string playerNameBackground_value = "";
    public static Rect playerNameBackground_rect = new Rect(751F, 822F, 411F, 170F);
    public static Texture playerNameBackground;
    /// <summary>
    /// Also 60 pixels above steamName_area (879 versus 939), so the text field keeps the same
    /// position relative to its own panel.
    /// </summary>
    public static float playerName_area_x = 774F;
    public static float playerName_area_y = 879F;
    public static float playerName_area_width = 369F;
    public static float playerName_area_height = 39F;
    public static string playerName_area_value = "";
    public static Rect playerName_area_rect = new Rect(774F, 879F, 369F, 39F);
    /// <summary>
    /// Bottom-left strip spanning x 25 to 394 and y 1023 to 1062, inside the 1080-pixel canvas.
    /// </summary>
    public static float rev_area_x = 25F;
    public static float rev_area_y = 1023F;
    public static float rev_area_width = 369F;
    public static float rev_area_height = 39F;
    public static string rev_area_value = "";
    public static Rect rev_area_rect = new Rect(25F, 1023F, 369F, 39F);
    /// <summary>
    /// Spans x 545 to 1380 and y 74 to 240.
    /// </summary>
    public static float dev_x = 545F;
    public static float dev_y = 74F;
    public static float dev_width = 835F;
    public static float dev_height = 166F;
    public static string dev_value = "";
    public static Rect dev_rect = new Rect(545F, 74F, 835F, 166F);
    public static Texture dev;
    /// <summary>
    /// Spans x 883 to 1036 and y 1028 to 1052.
    /// </summary>
    public static float demo_x = 883F;
    public static float demo_y = 1028F;
    public static float demo_width = 153F;
    public static float demo_height = 24F;
    public static string demo_value = "";
    public static Rect demo_rect = new Rect(883F, 1028F, 153F, 24F);
    public static Texture demo;
    /// <summary>
    /// No Texture and no draw of its own. Its vertical span, 697 to 1020 (697 plus 323), exactly
    /// covers the three console buttons below it.
    /// </summary>
    public static float console_x = 1519F;
    public static float console_y = 697F;
    public static float console_width = 284F;
    public static float console_height = 323F;
    public static string console_value = "";
    public static Rect console_rect = new Rect(1519F, 697F, 284F, 323F);
    /// <summary>
    /// The console buttons reuse column slots. console_buttonCredits takes Exit's slot at 879,
    /// console_buttonOptions takes Credits' slot at 788, and console_buttonExtras takes Options'
    /// slot at 697.
    /// </summary>
    public static float console_buttonCredits_x = 1519F;
    public static float console_buttonCredits_y = 879F;
    public static float console_buttonCredits_width = 284F;
    public static float console_buttonCredits_height = 141F;
    public static string console_buttonCredits_value = "";
    public static Rect console_buttonCredits_rect = new Rect(1519F, 879F, 284F, 141F);
    public static Texture console_buttonCredits;
    public static float console_buttonOptions_x = 1519F;
    public static float console_buttonOptions_y = 788F;
    public static float console_buttonOptions_width = 284F;
    public static float console_buttonOptions_height = 141F;
    public static string console_buttonOptions_value = "";
    public static Rect console_buttonOptions_rect = new Rect(1519F, 788F, 284F, 141F);
    public static Texture console_buttonOptions;
    public static float console_buttonExtras_x = 1519F;
    public static float console_buttonExtras_y = 697F;
    public static float console_buttonExtras_width = 284F;
    public static float console_buttonExtras_height = 141F;
    public static string console_buttonExtras_value = "";
    public static Rect console_buttonExtras_rect = new Rect(1519F, 697F, 284F, 141F);
    public static Texture console_buttonExtras;
    /// <summary>
    /// Loads each Texture field from the Resources path MainMenuPsd/ plus the element name. It has
    /// to run before the draw_ or button_ methods can show any image.
    /// </summary>
    public static void init()
    {
        if (inited)
        {
            return;
        }
        // The flag is set before any load, so a repeat call returns at once and textures are never
        // reloaded, even when some loads came back null.
        inited = true;
        // A missing asset leaves only its own field null; the remaining loads still run.
        background = Resources.Load<Texture>("MainMenuPsd/background");
        marty = Resources.Load<Texture>("MainMenuPsd/marty");
        seum = Resources.Load<Texture>("MainMenuPsd/seum");
        levelEditorUpdate = Resources.Load<Texture>("MainMenuPsd/levelEditorUpdate");
        headup = Resources.Load<Texture>("MainMenuPsd/headup");
        pine = Resources.Load<Texture>("MainMenuPsd/pine");
        buttonExit = Resources.Load<Texture>("MainMenuPsd/buttonExit");
        buttonCredits = Resources.Load<Texture>("MainMenuPsd/buttonCredits");
        buttonOptions = Resources.Load<Texture>("MainMenuPsd/buttonOptions");
        buttonExtras = Resources.Load<Texture>("MainMenuPsd/buttonExtras");
        buttonPitOfFame = Resources.Load<Texture>("MainMenuPsd/buttonPitOfFame");
        buttonWorkshop = Resources.Load<Texture>("MainMenuPsd/buttonWorkshop");
        buttonEndless = Resources.Load<Texture>("MainMenuPsd/buttonEndless");
        buttonSpeedrun = Resources.Load<Texture>("MainMenuPsd/buttonSpeedrun");
        dlc = Resources.Load<Texture>("MainMenuPsd/dlc");
        buttonSinglePlayer = Resources.Load<Texture>("MainMenuPsd/buttonSinglePlayer");
        buttonChangePlayer = Resources.Load<Texture>("MainMenuPsd/buttonChangePlayer");
        steamNameBackground = Resources.Load<Texture>("MainMenuPsd/steamNameBackground");
        playerNameBackground = Resources.Load<Texture>("MainMenuPsd/playerNameBackground");
        dev = Resources.Load<Texture>("MainMenuPsd/dev");
        demo = Resources.Load<Texture>("MainMenuPsd/demo");
        console_buttonCredits = Resources.Load<Texture>("MainMenuPsd/console_buttonCredits");
        console_buttonOptions = Resources.Load<Texture>("MainMenuPsd/console_buttonOptions");
        console_buttonExtras = Resources.Load<Texture>("MainMenuPsd/console_buttonExtras");
    }
    /// <summary>
    /// Draws the texture at its stored rectangle, moved by offsetX and offsetY with the size
    /// unchanged. GUI.DrawTexture multiplies the texture by GUI.color, so the defaults (white,
    /// alpha 1) draw it unmodified, while alpha 0.5 draws it half transparent.
    /// </summary>
    public static void draw_background(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        // Saved and restored around the draw so the tint does not leak into whatever the caller
        // draws next.
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        // Reads the separate float fields, not background_rect. Editing the Rect alone does not
        // move what is painted.
        GUI.DrawTexture(new Rect(background_x + offsetX, background_y + offsetY, background_width, background_height), background);
        GUI.color = oldColor;
    }
    /// <summary>
    /// Same pattern. draw_marty(0, -20) paints marty at y -20, so its top 20 rows fall off screen.
    /// </summary>
    public static void draw_marty(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(marty_x + offsetX, marty_y + offsetY, marty_width, marty_height), marty);
        GUI.color = oldColor;
    }
    /// <summary>
    /// With draw_seum(10, 0), seum is drawn from x 74 to 722 instead of 64 to 712.
    /// </summary>
    public static void draw_seum(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(seum_x + offsetX, seum_y + offsetY, seum_width, seum_height), seum);
        GUI.color = oldColor;
    }
    /// <summary>
    /// Same pattern. Passing r = 0.5 with g and b left at 1 halves the red channel of
    /// levelEditorUpdate.
    /// </summary>
    public static void draw_levelEditorUpdate(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(levelEditorUpdate_x + offsetX, levelEditorUpdate_y + offsetY, levelEditorUpdate_width, levelEditorUpdate_height), levelEditorUpdate);
        GUI.color = oldColor;
    }
    /// <summary>
    /// Same pattern. The offset moves headup but never resizes it; it stays 80 by 170.
    /// </summary>
    public static void draw_headup(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(headup_x + offsetX, headup_y + offsetY, headup_width, headup_height), headup);
        GUI.color = oldColor;
    }
    /// <summary>
    /// Same pattern, for pine at its 112 by 183 size.
    /// </summary>
    public static void draw_pine(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(pine_x + offsetX, pine_y + offsetY, pine_width, pine_height), pine);
        GUI.color = oldColor;
    }
    /// <summary>
    /// Paints only. Click handling lives in button_buttonExit, which calls this on the Repaint
    /// pass.
    /// </summary>
    public static void draw_buttonExit(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(buttonExit_x + offsetX, buttonExit_y + offsetY, buttonExit_width, buttonExit_height), buttonExit);
        GUI.color = oldColor;
    }
    /// <summary>
    /// Acts as an image button. On Repaint it draws through draw_buttonExit; on MouseDown it
    /// returns true when the primary button is pressed inside buttonExit_rect shifted by the
    /// offsets. It fires on the press, not the release, and returns false for every other event.
    /// Call it on every OnGUI pass and act in the pass where it returns true.
    /// </summary>
    public static bool button_buttonExit(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        // A control ID is taken on every event, not only on clicks. This keeps the IDs handed to
        // later controls in the same order across the Layout, Repaint and mouse passes.
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        // Filters the current event for this control ID rather than reading Event.current.type
        // directly.
        EventType eventType = Event.current.GetTypeForControl(controlID);
        bool hot = false;
        // Drawing happens only on Repaint; Layout, MouseUp and other passes draw nothing.
        if (eventType == EventType.Repaint)
        {
            draw_buttonExit(offsetX, offsetY, alpha, r, g, b);
        }
        else
        {
            if (eventType == EventType.MouseDown)
            {
                // Rect is a struct, so this local copy can be shifted without moving
                // buttonExit_rect itself. The same offsets go to draw and hit test, which keeps
                // the two aligned.
                Rect rect = buttonExit_rect;
                rect.x += offsetX;
                rect.y += offsetY;
                // Button 0 is the primary mouse button. The position comes from
                // GameCursor.position, not Event.current.mousePosition. Rect.Contains counts the
                // left and top edges as inside and the right and bottom edges as outside, so with
                // no offset x 1519 hits and x 1803 misses.
                if (Event.current.button == 0 && rect.Contains(GameCursor.position))
                {
                    hot = true;
                    // Lets a caller wrapping this in GUI.BeginChangeCheck and EndChangeCheck
                    // notice the press.
                    GUI.changed = true;
                    // Using the event turns it into EventType.Used, so any button processed later
                    // in the same pass no longer sees a MouseDown. Where rects overlap, the button
                    // called first takes the click.
                    Event.current.Use();
                }
            }
        }
        return hot;
    }
    /// <summary>
    /// Same draw pattern for the Credits texture.
    /// </summary>
    public static void draw_buttonCredits(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(buttonCredits_x + offsetX, buttonCredits_y + offsetY, buttonCredits_width, buttonCredits_height), buttonCredits);
        GUI.color = oldColor;
    }
    /// <summary>
    /// With no offset, clickable over x 1519 to 1803 and y 788 to 929. The band from 879 to 929 is
    /// shared with Exit, and whichever method runs first in the pass takes a press there.
    /// </summary>
    public static bool button_buttonCredits(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl(controlID);
        bool hot = false;
        if (eventType == EventType.Repaint)
        {
            draw_buttonCredits(offsetX, offsetY, alpha, r, g, b);
        }
        else
        {
            if (eventType == EventType.MouseDown)
            {
                Rect rect = buttonCredits_rect;
                rect.x += offsetX;
                rect.y += offsetY;
                if (Event.current.button == 0 && rect.Contains(GameCursor.position))
                {
                    hot = true;
                    GUI.changed = true;
                    Event.current.Use();
                }
            }
        }
        return hot;
    }
    /// <summary>
    /// Same draw pattern for the Options texture.
    /// </summary>
    public static void draw_buttonOptions(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(buttonOptions_x + offsetX, buttonOptions_y + offsetY, buttonOptions_width, buttonOptions_height), buttonOptions);
        GUI.color = oldColor;
    }
    /// <summary>
    /// Clickable over y 697 to 838. This is exactly console_buttonExtras' rectangle, and it also
    /// overlaps Credits from 788 to 838.
    /// </summary>
    public static bool button_buttonOptions(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl(controlID);
        bool hot = false;
        if (eventType == EventType.Repaint)
        {
            draw_buttonOptions(offsetX, offsetY, alpha, r, g, b);
        }
        else
        {
            if (eventType == EventType.MouseDown)
            {
                Rect rect = buttonOptions_rect;
                rect.x += offsetX;
                rect.y += offsetY;
                if (Event.current.button == 0 && rect.Contains(GameCursor.position))
                {
                    hot = true;
                    GUI.changed = true;
                    Event.current.Use();
                }
            }
        }
        return hot;
    }
    /// <summary>
    /// Same draw pattern for the Extras texture.
    /// </summary>
    public static void draw_buttonExtras(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(buttonExtras_x + offsetX, buttonExtras_y + offsetY, buttonExtras_width, buttonExtras_height), buttonExtras);
        GUI.color = oldColor;
    }
    /// <summary>
    /// Clickable over y 606 to 747. It overlaps Options from 697 to 747 and PitOfFame from 606 to
    /// 654.
    /// </summary>
    public static bool button_buttonExtras(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl(controlID);
        bool hot = false;
        if (eventType == EventType.Repaint)
        {
            draw_buttonExtras(offsetX, offsetY, alpha, r, g, b);
        }
        else
        {
            if (eventType == EventType.MouseDown)
            {
                Rect rect = buttonExtras_rect;
                rect.x += offsetX;
                rect.y += offsetY;
                if (Event.current.button == 0 && rect.Contains(GameCursor.position))
                {
                    hot = true;
                    GUI.changed = true;
                    Event.current.Use();
                }
            }
        }
        return hot;
    }
    /// <summary>
    /// Same draw pattern for the PitOfFame texture.
    /// </summary>
    public static void draw_buttonPitOfFame(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(buttonPitOfFame_x + offsetX, buttonPitOfFame_y + offsetY, buttonPitOfFame_width, buttonPitOfFame_height), buttonPitOfFame);
        GUI.color = oldColor;
    }
    /// <summary>
    /// Clickable over y 513 to 654. Just above it lies the empty band from 444 to 513, so presses
    /// there reach no column button.
    /// </summary>
    public static bool button_buttonPitOfFame(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl(controlID);
        bool hot = false;
        if (eventType == EventType.Repaint)
        {
            draw_buttonPitOfFame(offsetX, offsetY, alpha, r, g, b);
        }
        else
        {
            if (eventType == EventType.MouseDown)
            {
                Rect rect = buttonPitOfFame_rect;
                rect.x += offsetX;
                rect.y += offsetY;
                if (Event.current.button == 0 && rect.Contains(GameCursor.position))
                {
                    hot = true;
                    GUI.changed = true;
                    Event.current.Use();
                }
            }
        }
        return hot;
    }
    /// <summary>
    /// Same draw pattern for the Workshop texture.
    /// </summary>
    public static void draw_buttonWorkshop(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(buttonWorkshop_x + offsetX, buttonWorkshop_y + offsetY, buttonWorkshop_width, buttonWorkshop_height), buttonWorkshop);
        GUI.color = oldColor;
    }
    /// <summary>
    /// Clickable over y 303 to 444, sharing 303 to 353 with Endless.
    /// </summary>
    public static bool button_buttonWorkshop(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl(controlID);
        bool hot = false;
        if (eventType == EventType.Repaint)
        {
            draw_buttonWorkshop(offsetX, offsetY, alpha, r, g, b);
        }
        else
        {
            if (eventType == EventType.MouseDown)
            {
                Rect rect = buttonWorkshop_rect;
                rect.x += offsetX;
                rect.y += offsetY;
                if (Event.current.button == 0 && rect.Contains(GameCursor.position))
                {
                    hot = true;
                    GUI.changed = true;
                    Event.current.Use();
                }
            }
        }
        return hot;
    }
    /// <summary>
    /// Same draw pattern for the Endless texture.
    /// </summary>
    public static void draw_buttonEndless(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(buttonEndless_x + offsetX, buttonEndless_y + offsetY, buttonEndless_width, buttonEndless_height), buttonEndless);
        GUI.color = oldColor;
    }
    /// <summary>
    /// Clickable over y 212 to 353, sharing 212 to 262 with Speedrun.
    /// </summary>
    public static bool button_buttonEndless(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl(controlID);
        bool hot = false;
        if (eventType == EventType.Repaint)
        {
            draw_buttonEndless(offsetX, offsetY, alpha, r, g, b);
        }
        else
        {
            if (eventType == EventType.MouseDown)
            {
                Rect rect = buttonEndless_rect;
                rect.x += offsetX;
                rect.y += offsetY;
                if (Event.current.button == 0 && rect.Contains(GameCursor.position))
                {
                    hot = true;
                    GUI.changed = true;
                    Event.current.Use();
                }
            }
        }
        return hot;
    }
    /// <summary>
    /// Same draw pattern for the Speedrun texture.
    /// </summary>
    public static void draw_buttonSpeedrun(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(buttonSpeedrun_x + offsetX, buttonSpeedrun_y + offsetY, buttonSpeedrun_width, buttonSpeedrun_height), buttonSpeedrun);
        GUI.color = oldColor;
    }
    /// <summary>
    /// Clickable over y 121 to 262, sharing 121 to 171 with SinglePlayer.
    /// </summary>
    public static bool button_buttonSpeedrun(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl(controlID);
        bool hot = false;
        if (eventType == EventType.Repaint)
        {
            draw_buttonSpeedrun(offsetX, offsetY, alpha, r, g, b);
        }
        else
        {
            if (eventType == EventType.MouseDown)
            {
                Rect rect = buttonSpeedrun_rect;
                rect.x += offsetX;
                rect.y += offsetY;
                if (Event.current.button == 0 && rect.Contains(GameCursor.position))
                {
                    hot = true;
                    GUI.changed = true;
                    Event.current.Use();
                }
            }
        }
        return hot;
    }
    /// <summary>
    /// Same draw pattern. dlc is painted after levelEditorUpdate in draw_document, so it lies on
    /// top where they overlap.
    /// </summary>
    public static void draw_dlc(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(dlc_x + offsetX, dlc_y + offsetY, dlc_width, dlc_height), dlc);
        GUI.color = oldColor;
    }
    /// <summary>
    /// Clickable over x 166 to 650 and y 432 to 724. No button_ method exists for
    /// levelEditorUpdate, so only this one reacts to presses in their shared area.
    /// </summary>
    public static bool button_dlc(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl(controlID);
        bool hot = false;
        if (eventType == EventType.Repaint)
        {
            draw_dlc(offsetX, offsetY, alpha, r, g, b);
        }
        else
        {
            if (eventType == EventType.MouseDown)
            {
                Rect rect = dlc_rect;
                rect.x += offsetX;
                rect.y += offsetY;
                if (Event.current.button == 0 && rect.Contains(GameCursor.position))
                {
                    hot = true;
                    GUI.changed = true;
                    Event.current.Use();
                }
            }
        }
        return hot;
    }
    /// <summary>
    /// Same draw pattern for the SinglePlayer texture.
    /// </summary>
    public static void draw_buttonSinglePlayer(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(buttonSinglePlayer_x + offsetX, buttonSinglePlayer_y + offsetY, buttonSinglePlayer_width, buttonSinglePlayer_height), buttonSinglePlayer);
        GUI.color = oldColor;
    }
    /// <summary>
    /// Topmost column button, clickable over y 30 to 171. Presses from 121 to 171 are also inside
    /// Speedrun's rect.
    /// </summary>
    public static bool button_buttonSinglePlayer(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl(controlID);
        bool hot = false;
        if (eventType == EventType.Repaint)
        {
            draw_buttonSinglePlayer(offsetX, offsetY, alpha, r, g, b);
        }
        else
        {
            if (eventType == EventType.MouseDown)
            {
                Rect rect = buttonSinglePlayer_rect;
                rect.x += offsetX;
                rect.y += offsetY;
                if (Event.current.button == 0 && rect.Contains(GameCursor.position))
                {
                    hot = true;
                    GUI.changed = true;
                    Event.current.Use();
                }
            }
        }
        return hot;
    }
    /// <summary>
    /// Same draw pattern for the ChangePlayer texture.
    /// </summary>
    public static void draw_buttonChangePlayer(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(buttonChangePlayer_x + offsetX, buttonChangePlayer_y + offsetY, buttonChangePlayer_width, buttonChangePlayer_height), buttonChangePlayer);
        GUI.color = oldColor;
    }
    /// <summary>
    /// Clickable over x 817 to 1101 and y 879 to 1020. It lies outside the right-hand column, so it
    /// overlaps none of the column buttons.
    /// </summary>
    public static bool button_buttonChangePlayer(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl(controlID);
        bool hot = false;
        if (eventType == EventType.Repaint)
        {
            draw_buttonChangePlayer(offsetX, offsetY, alpha, r, g, b);
        }
        else
        {
            if (eventType == EventType.MouseDown)
            {
                Rect rect = buttonChangePlayer_rect;
                rect.x += offsetX;
                rect.y += offsetY;
                if (Event.current.button == 0 && rect.Contains(GameCursor.position))
                {
                    hot = true;
                    GUI.changed = true;
                    Event.current.Use();
                }
            }
        }
        return hot;
    }
    /// <summary>
    /// Same draw pattern for the panel behind steamName_area.
    /// </summary>
    public static void draw_steamNameBackground(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(steamNameBackground_x + offsetX, steamNameBackground_y + offsetY, steamNameBackground_width, steamNameBackground_height), steamNameBackground);
        GUI.color = oldColor;
    }
    /// <summary>
    /// With no texture, this paints an empty GUI.Box in the current skin's box style, under the
    /// same tint rules, over the 369 by 39 field.
    /// </summary>
    public static void draw_steamName_area(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(steamName_area_x + offsetX, steamName_area_y + offsetY, steamName_area_width, steamName_area_height), "");
        GUI.color = oldColor;
    }
    /// <summary>
    /// Same draw pattern; this panel sits 60 pixels above the steamName one.
    /// </summary>
    public static void draw_playerNameBackground(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(playerNameBackground_x + offsetX, playerNameBackground_y + offsetY, playerNameBackground_width, playerNameBackground_height), playerNameBackground);
        GUI.color = oldColor;
    }
    /// <summary>
    /// Empty box over the 369 by 39 field at x 774, y 879.
    /// </summary>
    public static void draw_playerName_area(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(playerName_area_x + offsetX, playerName_area_y + offsetY, playerName_area_width, playerName_area_height), "");
        GUI.color = oldColor;
    }
    /// <summary>
    /// Empty box over the bottom-left strip from y 1023 to 1062.
    /// </summary>
    public static void draw_rev_area(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(rev_area_x + offsetX, rev_area_y + offsetY, rev_area_width, rev_area_height), "");
        GUI.color = oldColor;
    }
    /// <summary>
    /// Same draw pattern for dev.
    /// </summary>
    public static void draw_dev(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(dev_x + offsetX, dev_y + offsetY, dev_width, dev_height), dev);
        GUI.color = oldColor;
    }
    /// <summary>
    /// Same draw pattern for demo, a 153 by 24 strip near the bottom edge.
    /// </summary>
    public static void draw_demo(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(demo_x + offsetX, demo_y + offsetY, demo_width, demo_height), demo);
        GUI.color = oldColor;
    }
    /// <summary>
    /// Draws the three console buttons as one group with a shared offset and tint. It never reads
    /// console_rect or the console_x and console_y floats, so moving the group means passing an
    /// offset or editing each child.
    /// </summary>
    public static void draw_console(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        draw_console_buttonCredits(offsetX, offsetY, alpha, r, g, b);
        draw_console_buttonOptions(offsetX, offsetY, alpha, r, g, b);
        draw_console_buttonExtras(offsetX, offsetY, alpha, r, g, b);
    }
    /// <summary>
    /// Same draw pattern. At its default position it paints over buttonExit's slot.
    /// </summary>
    public static void draw_console_buttonCredits(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(console_buttonCredits_x + offsetX, console_buttonCredits_y + offsetY, console_buttonCredits_width, console_buttonCredits_height), console_buttonCredits);
        GUI.color = oldColor;
    }
    /// <summary>
    /// Clickable over y 879 to 1020, the same rectangle as button_buttonExit. If both run in one
    /// pass, the first one called takes the press.
    /// </summary>
    public static bool button_console_buttonCredits(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl(controlID);
        bool hot = false;
        if (eventType == EventType.Repaint)
        {
            draw_console_buttonCredits(offsetX, offsetY, alpha, r, g, b);
        }
        else
        {
            if (eventType == EventType.MouseDown)
            {
                Rect rect = console_buttonCredits_rect;
                rect.x += offsetX;
                rect.y += offsetY;
                if (Event.current.button == 0 && rect.Contains(GameCursor.position))
                {
                    hot = true;
                    GUI.changed = true;
                    Event.current.Use();
                }
            }
        }
        return hot;
    }
    /// <summary>
    /// Same draw pattern, painting over buttonCredits' slot.
    /// </summary>
    public static void draw_console_buttonOptions(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(console_buttonOptions_x + offsetX, console_buttonOptions_y + offsetY, console_buttonOptions_width, console_buttonOptions_height), console_buttonOptions);
        GUI.color = oldColor;
    }
    /// <summary>
    /// Clickable over y 788 to 929, the same rectangle as button_buttonCredits.
    /// </summary>
    public static bool button_console_buttonOptions(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl(controlID);
        bool hot = false;
        if (eventType == EventType.Repaint)
        {
            draw_console_buttonOptions(offsetX, offsetY, alpha, r, g, b);
        }
        else
        {
            if (eventType == EventType.MouseDown)
            {
                Rect rect = console_buttonOptions_rect;
                rect.x += offsetX;
                rect.y += offsetY;
                if (Event.current.button == 0 && rect.Contains(GameCursor.position))
                {
                    hot = true;
                    GUI.changed = true;
                    Event.current.Use();
                }
            }
        }
        return hot;
    }
    /// <summary>
    /// Same draw pattern, painting over buttonOptions' slot.
    /// </summary>
    public static void draw_console_buttonExtras(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(console_buttonExtras_x + offsetX, console_buttonExtras_y + offsetY, console_buttonExtras_width, console_buttonExtras_height), console_buttonExtras);
        GUI.color = oldColor;
    }
    /// <summary>
    /// Clickable over y 697 to 838, the same rectangle as button_buttonOptions.
    /// </summary>
    public static bool button_console_buttonExtras(float offsetX = 0F, float offsetY = 0F, float alpha = 1F, float r = 1F, float g = 1F, float b = 1F)
    {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl(controlID);
        bool hot = false;
        if (eventType == EventType.Repaint)
        {
            draw_console_buttonExtras(offsetX, offsetY, alpha, r, g, b);
        }
        else
        {
            if (eventType == EventType.MouseDown)
            {
                Rect rect = console_buttonExtras_rect;
                rect.x += offsetX;
                rect.y += offsetY;
                if (Event.current.button == 0 && rect.Contains(GameCursor.position))
                {
                    hot = true;
                    GUI.changed = true;
                    Event.current.Use();
                }
            }
        }
        return hot;
    }
    /// <summary>
    /// Paints every drawable element with default arguments, in declaration order. Later calls land
    /// on top, so marty covers background, the console buttons cover Exit, Credits and Options, and
    /// both name panels appear at once. It only draws and handles no clicks. It calls the three
    /// console buttons directly rather than through draw_console.
    /// </summary>
    public static void draw_document()
    {
        draw_background();
        draw_marty();
        draw_seum();
        draw_levelEditorUpdate();
        draw_headup();
        draw_pine();
        draw_buttonExit();
        draw_buttonCredits();
        draw_buttonOptions();
        draw_buttonExtras();
        draw_buttonPitOfFame();
        draw_buttonWorkshop();
        draw_buttonEndless();
        draw_buttonSpeedrun();
        draw_dlc();
        draw_buttonSinglePlayer();
        draw_buttonChangePlayer();
        draw_steamNameBackground();
        draw_steamName_area();
        draw_playerNameBackground();
        draw_playerName_area();
        draw_rev_area();
        draw_dev();
        draw_demo();
        draw_console_buttonCredits();
        draw_console_buttonOptions();
        draw_console_buttonExtras();
    }
}
