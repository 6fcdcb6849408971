/*
 * Holds a fixed screen layout for level editor panels and draws it with Unity's immediate-mode
 * GUI. init loads each texture once from Resources, static float fields give every element's
 * position and size, and each draw_ method paints one element as a tinted texture or an empty box
 * moved by an offset. Group methods such as draw_level paint their elements in a set order. The
 * button_ methods either paint a group on Repaint or report a left click inside its bounding Rect
 * on MouseDown. init must run before textured elements are drawn, since until then their texture
 * fields hold null.
 */
using System;
using UnityEngine;

/// <summary>
/// Every member is static, so one shared layout and one shared set of textures serve all callers.
/// Editing a field moves or resizes that element for every later draw anywhere in the program.
/// </summary>
public class LevelEditorPsd {
    //  There is possibly a better way to code this. I need one place to read in all the images.
    public static UnityEngine.Texture selected_panel;
    public static UnityEngine.Texture selected_target1;
    public static UnityEngine.Texture selected_waypoint1;
    public static UnityEngine.Texture selected_property1;
    public static UnityEngine.Texture edObjects_panel;
    public static UnityEngine.Texture edObjects_hover;
    public static UnityEngine.Texture edObjects_iconFrame;
    public static UnityEngine.Texture level_panel;
    public static UnityEngine.Texture level_environment;
    public static UnityEngine.Texture level_textLevelDescription;
    public static UnityEngine.Texture level_textLevelName;
    public static UnityEngine.Texture level_textSkull;
    public static UnityEngine.Texture level_textSkullUber;
    public static UnityEngine.Texture start_menu_box;
    public static UnityEngine.Texture start_menu_levelBackground;
    public static UnityEngine.Texture selectTargetOverlay;
    public static UnityEngine.Texture selectTargetTextSlot;
    
    /// <summary>
    /// Guards init so the loads run at most once while the static state lives. It is set to true
    /// before the first load, so any later call returns at once, even if some loads found nothing.
    /// </summary>
    static bool inited = false;
    /// <summary>
    /// Resources.Load returns null when no asset matches the path. Because inited is already true
    /// by then, a later init call does not retry, and a missing asset leaves its field null for the
    /// rest of the run.
    /// </summary>
    static public void init(){
        if (inited){
            return;
        }
        inited = true;
        // The loads are independent of one another, so their order does not matter. Each field
        // needs only its own path to match an asset under a Resources folder.
        selected_panel = Resources.Load<Texture>("LevelEditorPsd/selected_panel");
        selected_target1 = Resources.Load<Texture>("LevelEditorPsd/selected_target1");
        selected_waypoint1 = Resources.Load<Texture>("LevelEditorPsd/selected_waypoint1");
        selected_property1 = Resources.Load<Texture>("LevelEditorPsd/selected_property1");
        edObjects_panel = Resources.Load<Texture>("LevelEditorPsd/edObjects_panel");
        edObjects_hover = Resources.Load<Texture>("LevelEditorPsd/edObjects_hover");
        edObjects_iconFrame = Resources.Load<Texture>("LevelEditorPsd/edObjects_iconFrame");
        level_panel = Resources.Load<Texture>("LevelEditorPsd/level_panel");
        level_environment = Resources.Load<Texture>("LevelEditorPsd/level_environment");
        level_textLevelDescription = Resources.Load<Texture>("LevelEditorPsd/level_textLevelDescription");
        level_textLevelName = Resources.Load<Texture>("LevelEditorPsd/level_textLevelName");
        level_textSkull = Resources.Load<Texture>("LevelEditorPsd/level_textSkull");
        level_textSkullUber = Resources.Load<Texture>("LevelEditorPsd/level_textSkullUber");
        start_menu_box = Resources.Load<Texture>("LevelEditorPsd/start_menu_box");
        start_menu_levelBackground = Resources.Load<Texture>("LevelEditorPsd/start_menu_levelBackground");
        selectTargetOverlay = Resources.Load<Texture>("LevelEditorPsd/selectTargetOverlay");
        selectTargetTextSlot = Resources.Load<Texture>("LevelEditorPsd/selectTargetTextSlot");
    }

    /// <summary>
    /// Each element has six fields: x, y, width and height as floats, a string value, and a Rect
    /// built from the same four numbers. The draw_ methods read only the four floats, and the
    /// button_ methods read only their group's Rect. The two copies are therefore independent:
    /// changing selected_x does not move selected_rect, so the painted area and the click area
    /// drift apart unless both are edited together.
    /// </summary>
    public static float selected_x = 1322;
    public static float selected_y = 0;
    public static float selected_width = 686;
    public static float selected_height = 667;
    public static string selected_value = "";
    /// <summary>
    /// Click area for button_selected, sized to cover every selected element. It runs from x 1322,
    /// where target1 starts, to 1322 + 686 = 2008, which is the right edge of the removeTarget1
    /// area at 1724 + 284. Vertically it runs from 0 to 667, the panel's full height.
    /// </summary>
    public static Rect selected_rect = new Rect(1322, 0, 686, 667);
    public static float selected_panel_x = 1511;
    public static float selected_panel_y = 0;
    public static float selected_panel_width = 409;
    public static float selected_panel_height = 667;
    public static string selected_panel_value = "";
    public static Rect selected_panel_rect = new Rect(1511, 0, 409, 667);
    /// <summary>
    /// This box runs from x 1724 to 2008, so it extends 88 units past the panel's right edge at
    /// 1511 + 409 = 1920.
    /// </summary>
    public static float selected_removeTarget1_area_x = 1724;
    public static float selected_removeTarget1_area_y = 13;
    public static float selected_removeTarget1_area_width = 284;
    public static float selected_removeTarget1_area_height = 141;
    public static string selected_removeTarget1_area_value = "";
    public static Rect selected_removeTarget1_area_rect = new Rect(1724, 13, 284, 141);
    /// <summary>
    /// target1 and waypoint1 share y 52 and the same 408 by 73 size, but waypoint1 starts 96 units
    /// further right. They overlap over x 1418 to 1730, and draw_selected paints waypoint1 second,
    /// so waypoint1 shows on top there.
    /// </summary>
    public static float selected_target1_x = 1322;
    public static float selected_target1_y = 52;
    public static float selected_target1_width = 408;
    public static float selected_target1_height = 73;
    public static string selected_target1_value = "";
    public static Rect selected_target1_rect = new Rect(1322, 52, 408, 73);
    public static float selected_waypoint1_x = 1418;
    public static float selected_waypoint1_y = 52;
    public static float selected_waypoint1_width = 408;
    public static float selected_waypoint1_height = 73;
    public static string selected_waypoint1_value = "";
    public static Rect selected_waypoint1_rect = new Rect(1418, 52, 408, 73);
    /// <summary>
    /// property1 spans 1561 to 1872 across and 49 to 93 down, which lies inside the panel's
    /// horizontal range.
    /// </summary>
    public static float selected_property1_x = 1561;
    public static float selected_property1_y = 49;
    public static float selected_property1_width = 311;
    public static float selected_property1_height = 44;
    public static string selected_property1_value = "";
    public static Rect selected_property1_rect = new Rect(1561, 49, 311, 44);
    /// <summary>
    /// The newActivateTarget, returnToBase and newWaypoint areas all use the same rect, 1574, 15,
    /// 284 by 141. Their boxes therefore paint in exactly the same place, each one over the one
    /// before.
    /// </summary>
    public static float selected_newActivateTarget_area_x = 1574;
    public static float selected_newActivateTarget_area_y = 15;
    public static float selected_newActivateTarget_area_width = 284;
    public static float selected_newActivateTarget_area_height = 141;
    public static string selected_newActivateTarget_area_value = "";
    public static Rect selected_newActivateTarget_area_rect = new Rect(1574, 15, 284, 141);
    public static float selected_returnToBase_area_x = 1574;
    public static float selected_returnToBase_area_y = 15;
    public static float selected_returnToBase_area_width = 284;
    public static float selected_returnToBase_area_height = 141;
    public static string selected_returnToBase_area_value = "";
    public static Rect selected_returnToBase_area_rect = new Rect(1574, 15, 284, 141);
    public static float selected_newWaypoint_area_x = 1574;
    public static float selected_newWaypoint_area_y = 15;
    public static float selected_newWaypoint_area_width = 284;
    public static float selected_newWaypoint_area_height = 141;
    public static string selected_newWaypoint_area_value = "";
    public static Rect selected_newWaypoint_area_rect = new Rect(1574, 15, 284, 141);
    /// <summary>
    /// The edObjects group Rect equals the panel Rect: 426 by 1078 from the screen origin. As a
    /// result, button_edObjects reports any left click that lands anywhere on that panel.
    /// </summary>
    public static float edObjects_x = 0;
    public static float edObjects_y = 0;
    public static float edObjects_width = 426;
    public static float edObjects_height = 1078;
    public static string edObjects_value = "";
    public static Rect edObjects_rect = new Rect(0, 0, 426, 1078);
    public static float edObjects_panel_x = 0;
    public static float edObjects_panel_y = 0;
    public static float edObjects_panel_width = 426;
    public static float edObjects_panel_height = 1078;
    public static string edObjects_panel_value = "";
    public static Rect edObjects_panel_rect = new Rect(0, 0, 426, 1078);
    /// <summary>
    /// The scroller area is inset 33 units from the panel's left edge and 126 units from its top.
    /// Its right edge at 378 leaves 48 units to the panel edge at 426, and its bottom at 1023
    /// leaves 55 units to 1078.
    /// </summary>
    public static float edObjects_scroller_area_x = 33;
    public static float edObjects_scroller_area_y = 126;
    public static float edObjects_scroller_area_width = 345;
    public static float edObjects_scroller_area_height = 897;
    public static string edObjects_scroller_area_value = "";
    public static Rect edObjects_scroller_area_rect = new Rect(33, 126, 345, 897);
    /// <summary>
    /// The icon area and the hover image share the rect 47, 136, 72 by 72, so the hover texture
    /// covers the icon slot exactly.
    /// </summary>
    public static float edObjects_icon_area_x = 47;
    public static float edObjects_icon_area_y = 136;
    public static float edObjects_icon_area_width = 72;
    public static float edObjects_icon_area_height = 72;
    public static string edObjects_icon_area_value = "";
    public static Rect edObjects_icon_area_rect = new Rect(47, 136, 72, 72);
    public static float edObjects_hover_x = 47;
    public static float edObjects_hover_y = 136;
    public static float edObjects_hover_width = 72;
    public static float edObjects_hover_height = 72;
    public static string edObjects_hover_value = "";
    public static Rect edObjects_hover_rect = new Rect(47, 136, 72, 72);
    /// <summary>
    /// The frame is 76 by 78 at 45, 133. It reaches 2 units past the icon slot on each side, 3
    /// units above it and 3 below it (133 + 78 = 211 against 136 + 72 = 208). draw_edObjects paints
    /// the frame last, on top of the slot and hover.
    /// </summary>
    public static float edObjects_iconFrame_x = 45;
    public static float edObjects_iconFrame_y = 133;
    public static float edObjects_iconFrame_width = 76;
    public static float edObjects_iconFrame_height = 78;
    public static string edObjects_iconFrame_value = "";
    public static Rect edObjects_iconFrame_rect = new Rect(45, 133, 76, 78);
    /// <summary>
    /// Click area for button_level, covering the union of its elements. It spans x from 479, where
    /// the environment strip starts, to 479 + 772 = 1251, the panel's right edge at 667 + 584.
    /// Vertically it spans 77 to 1023, the panel's full height.
    /// </summary>
    public static float level_x = 479;
    public static float level_y = 77;
    public static float level_width = 772;
    public static float level_height = 946;
    public static string level_value = "";
    public static Rect level_rect = new Rect(479, 77, 772, 946);
    public static float level_panel_x = 667;
    public static float level_panel_y = 77;
    public static float level_panel_width = 584;
    public static float level_panel_height = 946;
    public static string level_panel_value = "";
    public static Rect level_panel_rect = new Rect(667, 77, 584, 946);
    /// <summary>
    /// The close box spans 815 to 1099 across and 814 to 955 down, which lies inside the level
    /// panel.
    /// </summary>
    public static float level_close_area_x = 815;
    public static float level_close_area_y = 814;
    public static float level_close_area_width = 284;
    public static float level_close_area_height = 141;
    public static string level_close_area_value = "";
    public static Rect level_close_area_rect = new Rect(815, 814, 284, 141);
    /// <summary>
    /// The toggle box covers y 613 to 719, and the environment image covers y 649 to 755. These
    /// overlap by 70 rows. draw_level paints the environment image after the box, so the image
    /// shows on top where they meet.
    /// </summary>
    public static float level_toggleEnvironment_area_x = 856;
    public static float level_toggleEnvironment_area_y = 613;
    public static float level_toggleEnvironment_area_width = 373;
    public static float level_toggleEnvironment_area_height = 106;
    public static string level_toggleEnvironment_area_value = "";
    public static Rect level_toggleEnvironment_area_rect = new Rect(856, 613, 373, 106);
    /// <summary>
    /// The environment strip starts at x 479, 188 units left of the level panel at 667. That left
    /// edge is what sets level_rect's x.
    /// </summary>
    public static float level_environment_x = 479;
    public static float level_environment_y = 649;
    public static float level_environment_width = 761;
    public static float level_environment_height = 106;
    public static string level_environment_value = "";
    public static Rect level_environment_rect = new Rect(479, 649, 761, 106);
    /// <summary>
    /// The level name, description and skull entries are drawn as fixed textures at these rects. No
    /// text is rendered into them by the methods here.
    /// </summary>
    public static float level_textLevelDescription_x = 749;
    public static float level_textLevelDescription_y = 208;
    public static float level_textLevelDescription_width = 427;
    public static float level_textLevelDescription_height = 320;
    public static string level_textLevelDescription_value = "";
    public static Rect level_textLevelDescription_rect = new Rect(749, 208, 427, 320);
    public static float level_textLevelName_x = 759;
    public static float level_textLevelName_y = 141;
    public static float level_textLevelName_width = 420;
    public static float level_textLevelName_height = 100;
    public static string level_textLevelName_value = "";
    public static Rect level_textLevelName_rect = new Rect(759, 141, 420, 100);
    /// <summary>
    /// The skull image spans y 561 to 661, and the uber image spans y 485 to 585, so they overlap
    /// by 24 rows. draw_level paints uber after skull, so uber shows on top in that band.
    /// </summary>
    public static float level_textSkull_x = 749;
    public static float level_textSkull_y = 561;
    public static float level_textSkull_width = 420;
    public static float level_textSkull_height = 100;
    public static string level_textSkull_value = "";
    public static Rect level_textSkull_rect = new Rect(749, 561, 420, 100);
    public static float level_textSkullUber_x = 749;
    public static float level_textSkullUber_y = 485;
    public static float level_textSkullUber_width = 420;
    public static float level_textSkullUber_height = 100;
    public static string level_textSkullUber_value = "";
    public static Rect level_textSkullUber_rect = new Rect(749, 485, 420, 100);
    /// <summary>
    /// The camera label spans x 749 to 1059, ending exactly where the camera box begins. The camera
    /// box sits 5 units higher at y 756 and is 65 tall, against the label's 52.
    /// </summary>
    public static float level_cameraLabel_area_x = 749;
    public static float level_cameraLabel_area_y = 761;
    public static float level_cameraLabel_area_width = 310;
    public static float level_cameraLabel_area_height = 52;
    public static string level_cameraLabel_area_value = "";
    public static Rect level_cameraLabel_area_rect = new Rect(749, 761, 310, 52);
    public static float level_camera_area_x = 1059;
    public static float level_camera_area_y = 756;
    public static float level_camera_area_width = 110;
    public static float level_camera_area_height = 65;
    public static string level_camera_area_value = "";
    public static Rect level_camera_area_rect = new Rect(1059, 756, 110, 65);
    /// <summary>
    /// The start menu group Rect equals the box texture's rect. button_start_menu therefore reports
    /// a left click anywhere on the box.
    /// </summary>
    public static float start_menu_x = 592;
    public static float start_menu_y = 98;
    public static float start_menu_width = 736;
    public static float start_menu_height = 864;
    public static string start_menu_value = "";
    public static Rect start_menu_rect = new Rect(592, 98, 736, 864);
    public static float start_menu_box_x = 592;
    public static float start_menu_box_y = 98;
    public static float start_menu_box_width = 736;
    public static float start_menu_box_height = 864;
    public static string start_menu_box_value = "";
    public static Rect start_menu_box_rect = new Rect(592, 98, 736, 864);
    /// <summary>
    /// The level list elements nest inside one another. The level area (664 to 1257, 334 to 394)
    /// lies inside the background strip (650 to 1269, 320 to 407), and the name area (668 to 1251,
    /// 340 to 386) lies inside the level area.
    /// </summary>
    public static float start_menu_levelScroller_area_x = 646;
    public static float start_menu_levelScroller_area_y = 327;
    public static float start_menu_levelScroller_area_width = 627;
    public static float start_menu_levelScroller_area_height = 560;
    public static string start_menu_levelScroller_area_value = "";
    public static Rect start_menu_levelScroller_area_rect = new Rect(646, 327, 627, 560);
    public static float start_menu_levelBackground_x = 650;
    public static float start_menu_levelBackground_y = 320;
    public static float start_menu_levelBackground_width = 619;
    public static float start_menu_levelBackground_height = 87;
    public static string start_menu_levelBackground_value = "";
    public static Rect start_menu_levelBackground_rect = new Rect(650, 320, 619, 87);
    public static float start_menu_level_area_x = 664;
    public static float start_menu_level_area_y = 334;
    public static float start_menu_level_area_width = 593;
    public static float start_menu_level_area_height = 60;
    public static string start_menu_level_area_value = "";
    public static Rect start_menu_level_area_rect = new Rect(664, 334, 593, 60);
    public static float start_menu_levelName_area_x = 668;
    public static float start_menu_levelName_area_y = 340;
    public static float start_menu_levelName_area_width = 583;
    public static float start_menu_levelName_area_height = 46;
    public static string start_menu_levelName_area_value = "";
    public static Rect start_menu_levelName_area_rect = new Rect(668, 340, 583, 46);
    /// <summary>
    /// The new box spans y 128 to 269, which places it wholly above the scroller area that starts
    /// at y 327.
    /// </summary>
    public static float start_menu_new_area_x = 816;
    public static float start_menu_new_area_y = 128;
    public static float start_menu_new_area_width = 284;
    public static float start_menu_new_area_height = 141;
    public static string start_menu_new_area_value = "";
    public static Rect start_menu_new_area_rect = new Rect(816, 128, 284, 141);
    /// <summary>
    /// The overlay and its text slot belong to no group and have no button_ method. Only their own
    /// draw methods and draw_document paint them. The slot (491 to 1425, 913 to 1011) lies inside
    /// the overlay (441 to 1478, 822 to 1153).
    /// </summary>
    public static float selectTargetOverlay_x = 441;
    public static float selectTargetOverlay_y = 822;
    public static float selectTargetOverlay_width = 1037;
    public static float selectTargetOverlay_height = 331;
    public static string selectTargetOverlay_value = "";
    public static Rect selectTargetOverlay_rect = new Rect(441, 822, 1037, 331);
    public static float selectTargetTextSlot_x = 491;
    public static float selectTargetTextSlot_y = 913;
    public static float selectTargetTextSlot_width = 934;
    public static float selectTargetTextSlot_height = 98;
    public static string selectTargetTextSlot_value = "";
    public static Rect selectTargetTextSlot_rect = new Rect(491, 913, 934, 98);
    /// <summary>
    /// Play, help and settings are three 110 by 65 boxes at y 43. Settings spans 41 to 151, help
    /// spans 148 to 258 and play spans 258 to 368. Settings overlaps help by 3 units, and help ends
    /// exactly where play starts.
    /// </summary>
    public static float play_area_x = 258;
    public static float play_area_y = 43;
    public static float play_area_width = 110;
    public static float play_area_height = 65;
    public static string play_area_value = "";
    public static Rect play_area_rect = new Rect(258, 43, 110, 65);
    public static float help_area_x = 148;
    public static float help_area_y = 43;
    public static float help_area_width = 110;
    public static float help_area_height = 65;
    public static string help_area_value = "";
    public static Rect help_area_rect = new Rect(148, 43, 110, 65);
    public static float settings_area_x = 41;
    public static float settings_area_y = 43;
    public static float settings_area_width = 110;
    public static float settings_area_height = 65;
    public static string settings_area_value = "";
    public static Rect settings_area_rect = new Rect(41, 43, 110, 65);
    
    /// <summary>
    /// Paints every selected element with the same offset and tint. Call order is stacking order:
    /// the panel goes first, and each later element draws over what came before it. The offset
    /// shifts positions only, never sizes.
    /// </summary>
    public static void draw_selected(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        draw_selected_panel(offsetX, offsetY, alpha, r, g, b);
        draw_selected_removeTarget1_area(offsetX, offsetY, alpha, r, g, b);
        draw_selected_target1(offsetX, offsetY, alpha, r, g, b);
        draw_selected_waypoint1(offsetX, offsetY, alpha, r, g, b);
        draw_selected_property1(offsetX, offsetY, alpha, r, g, b);
        draw_selected_newActivateTarget_area(offsetX, offsetY, alpha, r, g, b);
        draw_selected_returnToBase_area(offsetX, offsetY, alpha, r, g, b);
        draw_selected_newWaypoint_area(offsetX, offsetY, alpha, r, g, b);
    }
    
    /// <summary>
    /// Acts as one clickable control for the whole selected group. On Repaint it paints the group
    /// and returns false. On MouseDown it returns true only for a left click inside selected_rect
    /// shifted by the offset. Every other event also returns false, so a caller sees true only
    /// during the single event pass in which the click arrives.
    /// </summary>
    public static bool button_selected(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        // This call reserves a control ID from Unity's per-pass counter. In immediate-mode GUI,
        // the calls that claim IDs must happen in the same order on every event pass. Calling this
        // method on some passes but not others shifts the IDs of controls that come after it.
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        // Reads the event type as filtered for this control ID, rather than the raw
        // Event.current.type.
        EventType eventType = Event.current.GetTypeForControl(controlID);
        bool result = false;
        if (eventType == EventType.Repaint) {
            draw_selected(offsetX, offsetY, alpha, r, g, b);
        }
        else if (eventType == EventType.MouseDown) {
            // Rect is a struct, so this is a local copy. Adding the offset here does not move
            // selected_rect itself. For example, offsetX 10 gives a hit area starting at x 1332.
            Rect rect = selected_rect;
            rect.x += offsetX;
            rect.y += offsetY;
            // The hit test uses the position reported by GameCursor, not the event's own mouse
            // position. Button 0 is the left mouse button, so right and middle clicks never count.
            if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
                result = true;
                GUI.changed = true;
                // Use() marks the event as consumed. Controls handled later in the same pass then
                // see it as Used and do not also react to this click.
                Event.current.Use();
            }
        }
        // Layout, MouseUp, drag and key events fall through both branches and return false.
        return result;
    }
    
    /// <summary>
    /// Every single-element draw follows the same pattern. It saves GUI.color, sets it to the r, g,
    /// b, alpha tint, draws, and then restores the saved color so the tint does not carry over into
    /// later GUI calls. The defaults of 1 give untinted white at full opacity.
    /// </summary>
    public static void draw_selected_panel(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        // The rect is built from the four float fields plus the offset on every call. With offset
        // (-100, 20), for example, the panel draws at x 1411, y 20, still 409 by 667.
        GUI.DrawTexture(new Rect(selected_panel_x + offsetX, selected_panel_y + offsetY, selected_panel_width, selected_panel_height), selected_panel);
        GUI.color = oldColor;
    }
    
    /// <summary>
    /// Area elements have no texture. They draw an empty-labelled box in the current skin's box
    /// style, tinted like the textures.
    /// </summary>
    public static void draw_selected_removeTarget1_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(selected_removeTarget1_area_x + offsetX, selected_removeTarget1_area_y + offsetY, selected_removeTarget1_area_width, selected_removeTarget1_area_height), "");
        GUI.color = oldColor;
    }
    
    /// <summary>
    /// GUI.color multiplies the texture's colors, so passing alpha 0.5 draws target1 at half
    /// opacity.
    /// </summary>
    public static void draw_selected_target1(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(selected_target1_x + offsetX, selected_target1_y + offsetY, selected_target1_width, selected_target1_height), selected_target1);
        GUI.color = oldColor;
    }
    
    /// <summary>
    /// Drawn by draw_selected right after target1. Where the two overlap, this image covers it.
    /// </summary>
    public static void draw_selected_waypoint1(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(selected_waypoint1_x + offsetX, selected_waypoint1_y + offsetY, selected_waypoint1_width, selected_waypoint1_height), selected_waypoint1);
        GUI.color = oldColor;
    }
    
    public static void draw_selected_property1(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(selected_property1_x + offsetX, selected_property1_y + offsetY, selected_property1_width, selected_property1_height), selected_property1);
        GUI.color = oldColor;
    }
    
    /// <summary>
    /// This box lands exactly on top of the returnToBase and newWaypoint boxes, because all three
    /// share one rect.
    /// </summary>
    public static void draw_selected_newActivateTarget_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(selected_newActivateTarget_area_x + offsetX, selected_newActivateTarget_area_y + offsetY, selected_newActivateTarget_area_width, selected_newActivateTarget_area_height), "");
        GUI.color = oldColor;
    }
    
    public static void draw_selected_returnToBase_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(selected_returnToBase_area_x + offsetX, selected_returnToBase_area_y + offsetY, selected_returnToBase_area_width, selected_returnToBase_area_height), "");
        GUI.color = oldColor;
    }
    
    public static void draw_selected_newWaypoint_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(selected_newWaypoint_area_x + offsetX, selected_newWaypoint_area_y + offsetY, selected_newWaypoint_area_width, selected_newWaypoint_area_height), "");
        GUI.color = oldColor;
    }
    
    /// <summary>
    /// Paints the edObjects group in order: panel, scroller box, icon slot box, then hover and
    /// frame on top. Every element receives the same offset and tint.
    /// </summary>
    public static void draw_edObjects(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        draw_edObjects_panel(offsetX, offsetY, alpha, r, g, b);
        draw_edObjects_scroller_area(offsetX, offsetY, alpha, r, g, b);
        draw_edObjects_icon_area(offsetX, offsetY, alpha, r, g, b);
        draw_edObjects_hover(offsetX, offsetY, alpha, r, g, b);
        draw_edObjects_iconFrame(offsetX, offsetY, alpha, r, g, b);
    }
    
    /// <summary>
    /// Works the same way as button_selected, but tests edObjects_rect, which equals the whole
    /// panel.
    /// </summary>
    public static bool button_edObjects(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl(controlID);
        bool result = false;
        if (eventType == EventType.Repaint) {
            draw_edObjects(offsetX, offsetY, alpha, r, g, b);
        }
        else if (eventType == EventType.MouseDown) {
            Rect rect = edObjects_rect;
            rect.x += offsetX;
            rect.y += offsetY;
            if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }
        return result;
    }
    
    public static void draw_edObjects_panel(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(edObjects_panel_x + offsetX, edObjects_panel_y + offsetY, edObjects_panel_width, edObjects_panel_height), edObjects_panel);
        GUI.color = oldColor;
    }
    
    public static void draw_edObjects_scroller_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(edObjects_scroller_area_x + offsetX, edObjects_scroller_area_y + offsetY, edObjects_scroller_area_width, edObjects_scroller_area_height), "");
        GUI.color = oldColor;
    }
    
    public static void draw_edObjects_icon_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(edObjects_icon_area_x + offsetX, edObjects_icon_area_y + offsetY, edObjects_icon_area_width, edObjects_icon_area_height), "");
        GUI.color = oldColor;
    }
    
    /// <summary>
    /// The hover image is drawn on every call. Nothing in this method checks whether the cursor is
    /// over the icon slot.
    /// </summary>
    public static void draw_edObjects_hover(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(edObjects_hover_x + offsetX, edObjects_hover_y + offsetY, edObjects_hover_width, edObjects_hover_height), edObjects_hover);
        GUI.color = oldColor;
    }
    
    public static void draw_edObjects_iconFrame(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(edObjects_iconFrame_x + offsetX, edObjects_iconFrame_y + offsetY, edObjects_iconFrame_width, edObjects_iconFrame_height), edObjects_iconFrame);
        GUI.color = oldColor;
    }
    
    /// <summary>
    /// Paints the level panel first and then the boxes and text images over it. Because the
    /// environment image comes after the toggle box, it covers the rows where the two overlap.
    /// </summary>
    public static void draw_level(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        draw_level_panel(offsetX, offsetY, alpha, r, g, b);
        draw_level_close_area(offsetX, offsetY, alpha, r, g, b);
        draw_level_toggleEnvironment_area(offsetX, offsetY, alpha, r, g, b);
        draw_level_environment(offsetX, offsetY, alpha, r, g, b);
        draw_level_textLevelDescription(offsetX, offsetY, alpha, r, g, b);
        draw_level_textLevelName(offsetX, offsetY, alpha, r, g, b);
        draw_level_textSkull(offsetX, offsetY, alpha, r, g, b);
        draw_level_textSkullUber(offsetX, offsetY, alpha, r, g, b);
        draw_level_cameraLabel_area(offsetX, offsetY, alpha, r, g, b);
        draw_level_camera_area(offsetX, offsetY, alpha, r, g, b);
    }
    
    /// <summary>
    /// Works the same way as button_selected, but tests level_rect, so clicks on the environment
    /// strip left of the panel also count.
    /// </summary>
    public static bool button_level(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl(controlID);
        bool result = false;
        if (eventType == EventType.Repaint) {
            draw_level(offsetX, offsetY, alpha, r, g, b);
        }
        else if (eventType == EventType.MouseDown) {
            Rect rect = level_rect;
            rect.x += offsetX;
            rect.y += offsetY;
            if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }
        return result;
    }
    
    public static void draw_level_panel(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(level_panel_x + offsetX, level_panel_y + offsetY, level_panel_width, level_panel_height), level_panel);
        GUI.color = oldColor;
    }
    
    public static void draw_level_close_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(level_close_area_x + offsetX, level_close_area_y + offsetY, level_close_area_width, level_close_area_height), "");
        GUI.color = oldColor;
    }
    
    /// <summary>
    /// The box is 373 by 106 at 856, 613. Its right edge at 1229 stays inside the panel, which ends
    /// at 1251.
    /// </summary>
    public static void draw_level_toggleEnvironment_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(level_toggleEnvironment_area_x + offsetX, level_toggleEnvironment_area_y + offsetY, level_toggleEnvironment_area_width, level_toggleEnvironment_area_height), "");
        GUI.color = oldColor;
    }
    
    /// <summary>
    /// This image starts left of the panel at x 479 and ends at 1240, so it is the widest element
    /// in the group.
    /// </summary>
    public static void draw_level_environment(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(level_environment_x + offsetX, level_environment_y + offsetY, level_environment_width, level_environment_height), level_environment);
        GUI.color = oldColor;
    }
    
    public static void draw_level_textLevelDescription(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(level_textLevelDescription_x + offsetX, level_textLevelDescription_y + offsetY, level_textLevelDescription_width, level_textLevelDescription_height), level_textLevelDescription);
        GUI.color = oldColor;
    }
    
    public static void draw_level_textLevelName(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(level_textLevelName_x + offsetX, level_textLevelName_y + offsetY, level_textLevelName_width, level_textLevelName_height), level_textLevelName);
        GUI.color = oldColor;
    }
    
    public static void draw_level_textSkull(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(level_textSkull_x + offsetX, level_textSkull_y + offsetY, level_textSkull_width, level_textSkull_height), level_textSkull);
        GUI.color = oldColor;
    }
    
    /// <summary>
    /// Drawn after the skull image in draw_level, so it covers the skull image's top 24 rows.
    /// </summary>
    public static void draw_level_textSkullUber(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(level_textSkullUber_x + offsetX, level_textSkullUber_y + offsetY, level_textSkullUber_width, level_textSkullUber_height), level_textSkullUber);
        GUI.color = oldColor;
    }
    
    public static void draw_level_cameraLabel_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(level_cameraLabel_area_x + offsetX, level_cameraLabel_area_y + offsetY, level_cameraLabel_area_width, level_cameraLabel_area_height), "");
        GUI.color = oldColor;
    }
    
    public static void draw_level_camera_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(level_camera_area_x + offsetX, level_camera_area_y + offsetY, level_camera_area_width, level_camera_area_height), "");
        GUI.color = oldColor;
    }
    
    /// <summary>
    /// Paints the box texture first and then the scroller, level row background, level and name
    /// boxes, and new box over it, all with one offset and tint.
    /// </summary>
    public static void draw_start_menu(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        draw_start_menu_box(offsetX, offsetY, alpha, r, g, b);
        draw_start_menu_levelScroller_area(offsetX, offsetY, alpha, r, g, b);
        draw_start_menu_levelBackground(offsetX, offsetY, alpha, r, g, b);
        draw_start_menu_level_area(offsetX, offsetY, alpha, r, g, b);
        draw_start_menu_levelName_area(offsetX, offsetY, alpha, r, g, b);
        draw_start_menu_new_area(offsetX, offsetY, alpha, r, g, b);
    }
    
    /// <summary>
    /// Works the same way as button_selected, but tests start_menu_rect, which equals the box.
    /// </summary>
    public static bool button_start_menu(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl(controlID);
        bool result = false;
        if (eventType == EventType.Repaint) {
            draw_start_menu(offsetX, offsetY, alpha, r, g, b);
        }
        else if (eventType == EventType.MouseDown) {
            Rect rect = start_menu_rect;
            rect.x += offsetX;
            rect.y += offsetY;
            if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }
        return result;
    }
    
    public static void draw_start_menu_box(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(start_menu_box_x + offsetX, start_menu_box_y + offsetY, start_menu_box_width, start_menu_box_height), start_menu_box);
        GUI.color = oldColor;
    }
    
    public static void draw_start_menu_levelScroller_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(start_menu_levelScroller_area_x + offsetX, start_menu_levelScroller_area_y + offsetY, start_menu_levelScroller_area_width, start_menu_levelScroller_area_height), "");
        GUI.color = oldColor;
    }
    
    /// <summary>
    /// This is the only textured element in the level list. The level and name boxes are drawn over
    /// it by draw_start_menu.
    /// </summary>
    public static void draw_start_menu_levelBackground(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(start_menu_levelBackground_x + offsetX, start_menu_levelBackground_y + offsetY, start_menu_levelBackground_width, start_menu_levelBackground_height), start_menu_levelBackground);
        GUI.color = oldColor;
    }
    
    public static void draw_start_menu_level_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(start_menu_level_area_x + offsetX, start_menu_level_area_y + offsetY, start_menu_level_area_width, start_menu_level_area_height), "");
        GUI.color = oldColor;
    }
    
    public static void draw_start_menu_levelName_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(start_menu_levelName_area_x + offsetX, start_menu_levelName_area_y + offsetY, start_menu_levelName_area_width, start_menu_levelName_area_height), "");
        GUI.color = oldColor;
    }
    
    public static void draw_start_menu_new_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(start_menu_new_area_x + offsetX, start_menu_new_area_y + offsetY, start_menu_new_area_width, start_menu_new_area_height), "");
        GUI.color = oldColor;
    }
    
    /// <summary>
    /// No group or button method uses this element. A caller that wants it must call this method
    /// directly or use draw_document.
    /// </summary>
    public static void draw_selectTargetOverlay(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(selectTargetOverlay_x + offsetX, selectTargetOverlay_y + offsetY, selectTargetOverlay_width, selectTargetOverlay_height), selectTargetOverlay);
        GUI.color = oldColor;
    }
    
    /// <summary>
    /// Drawn inside the overlay's area. It should come after draw_selectTargetOverlay, so that the
    /// overlay does not cover it.
    /// </summary>
    public static void draw_selectTargetTextSlot(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(selectTargetTextSlot_x + offsetX, selectTargetTextSlot_y + offsetY, selectTargetTextSlot_width, selectTargetTextSlot_height), selectTargetTextSlot);
        GUI.color = oldColor;
    }
    
    /// <summary>
    /// Play, help and settings are drawn only by their own methods and draw_document. They belong
    /// to no group, and no click handling here reads their Rects.
    /// </summary>
    public static void draw_play_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(play_area_x + offsetX, play_area_y + offsetY, play_area_width, play_area_height), "");
        GUI.color = oldColor;
    }
    
    public static void draw_help_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(help_area_x + offsetX, help_area_y + offsetY, help_area_width, help_area_height), "");
        GUI.color = oldColor;
    }
    
    /// <summary>
    /// Settings is drawn as a box that overlaps the left 3 units of the help box.
    /// </summary>
    public static void draw_settings_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(settings_area_x + offsetX, settings_area_y + offsetY, settings_area_width, settings_area_height), "");
        GUI.color = oldColor;
    }
    
    /// <summary>
    /// Paints every element in the layout at its default position, with no offset or tint. This
    /// includes the overlay, text slot, play, help and settings pieces that no group covers. It
    /// does no click handling and calls no button_ method, so it claims no control IDs. Each
    /// group's elements appear in the same order as in the group's own draw method, and later
    /// groups paint over earlier ones where they meet.
    /// </summary>
    public static void draw_document(){
        draw_selected_panel();
        draw_selected_removeTarget1_area();
        draw_selected_target1();
        draw_selected_waypoint1();
        draw_selected_property1();
        draw_selected_newActivateTarget_area();
        draw_selected_returnToBase_area();
        draw_selected_newWaypoint_area();
        draw_edObjects_panel();
        draw_edObjects_scroller_area();
        draw_edObjects_icon_area();
        draw_edObjects_hover();
        draw_edObjects_iconFrame();
        draw_level_panel();
        draw_level_close_area();
        draw_level_toggleEnvironment_area();
        draw_level_environment();
        draw_level_textLevelDescription();
        draw_level_textLevelName();
        draw_level_textSkull();
        draw_level_textSkullUber();
        draw_level_cameraLabel_area();
        draw_level_camera_area();
        draw_start_menu_box();
        draw_start_menu_levelScroller_area();
        draw_start_menu_levelBackground();
        draw_start_menu_level_area();
        draw_start_menu_levelName_area();
        draw_start_menu_new_area();
        // These elements come after the start menu here, so where the overlay meets the start menu
        // box (y 822 to 962) the overlay shows on top.
        draw_selectTargetOverlay();
        draw_selectTargetTextSlot();
        draw_play_area();
        draw_help_area();
        draw_settings_area();
    }
}
