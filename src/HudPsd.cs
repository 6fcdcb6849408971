/*
 * Lays out HUD pieces on a 1920 by 1080 canvas, each as a texture with a stored position and size,
 * and draws or hit-tests them with Unity's immediate-mode GUI. init loads every texture once from
 * Resources into static fields, so the draw methods must run after it and inside an OnGUI pass.
 * Each single-element draw_ method sets a tint, paints its texture at the stored position plus an
 * offset (or an empty GUI.Box when it has no texture), then restores GUI.color. The button_
 * methods draw on Repaint and, on a left mouse-down inside the element's _rect, consume the event
 * and return true. draw_controller and draw_document paint whole groups in call order, so later
 * pieces cover earlier ones.
 */
using System;
using UnityEngine;
using System.Linq;

#pragma warning disable 0219

/// <summary>
/// Static-only table of HUD elements; nothing needs an instance, and every field is shared by all
/// callers, so a position changed by one caller is seen by every later draw.
/// </summary>
public class HudPsd
{
	/// <summary>
	/// Guards init so the Resources loads run once; it starts false, is set true at the start of
	/// the first init call and is never reset here.
	/// </summary>
	private static bool inited = false;
	/// <summary>
	/// Elements below follow one pattern: a Texture filled by init (absent for the _area regions
	/// and the controller group), x, y, width and height floats read by the draw_ method, and a
	/// _rect holding the same numbers that only the button_ methods read. The floats and the _rect
	/// are separate copies, so moving an element that is also a button means changing both, or
	/// drawing and clicking will disagree.
	/// </summary>
	public static Texture titleOverlay;
	/// <summary>
	/// Horizontally centred: 549 + 818 = 1367, so the image spans 549 to 1367, whose midpoint 958
	/// is within two pixels of the canvas centre at 960.
	/// </summary>
	public static float titleOverlay_x = 549f;
	public static float titleOverlay_y = 193f;
	public static float titleOverlay_width = 818f;
	public static float titleOverlay_height = 130f;
	public static string titleOverlay_value = "";
	public static Rect titleOverlay_rect = new Rect(549f, 193f, 818f, 130f);
	/// <summary>
	/// Smaller title in the top-left corner, spanning 14 to 450 across and 20 to 108 down, about
	/// half the size of the centred title.
	/// </summary>
	public static Texture titleOverlaySmall;
	public static float titleOverlaySmall_x = 14f;
	public static float titleOverlaySmall_y = 20f;
	public static float titleOverlaySmall_width = 436f;
	public static float titleOverlaySmall_height = 88f;
	public static string titleOverlaySmall_value = "";
	public static Rect titleOverlaySmall_rect = new Rect(14f, 20f, 436f, 88f);
	/// <summary>
	/// Spans 441 to 1478 across and 822 to 1153 down, so its lower 73 pixels reach past the
	/// 1080-pixel height used by the full-screen layers.
	/// </summary>
	public static Texture aimOverlay;
	public static float aimOverlay_x = 441f;
	public static float aimOverlay_y = 822f;
	public static float aimOverlay_width = 1037f;
	public static float aimOverlay_height = 331f;
	public static string aimOverlay_value = "";
	public static Rect aimOverlay_rect = new Rect(441f, 822f, 1037f, 331f);
	/// <summary>
	/// Nested inside the aim overlay: 491 to 1425 across and 913 to 1011 down both lie within the
	/// overlay's 441 to 1478 and 822 to 1153, so drawing the slot after the overlay puts it on top.
	/// </summary>
	public static Texture aimTextSlot;
	public static float aimTextSlot_x = 491f;
	public static float aimTextSlot_y = 913f;
	public static float aimTextSlot_width = 934f;
	public static float aimTextSlot_height = 98f;
	public static string aimTextSlot_value = "";
	public static Rect aimTextSlot_rect = new Rect(491f, 913f, 934f, 98f);
	/// <summary>
	/// Text region with no texture; its draw method paints an empty GUI.Box here. It lies inside
	/// the timer background (0 to 308, 914 to 1089), at 51 to 200 across and 966 to 1038 down.
	/// </summary>
	public static float timerText_area_x = 51f;
	public static float timerText_area_y = 966f;
	public static float timerText_area_width = 149f;
	public static float timerText_area_height = 72f;
	public static string timerText_area_value = "";
	public static Rect timerText_area_rect = new Rect(51f, 966f, 149f, 72f);
	/// <summary>
	/// Score panel from 1428 to 1917 across and 203 to 955 down.
	/// </summary>
	public static Texture scoreBackground;
	public static float scoreBackground_x = 1428f;
	public static float scoreBackground_y = 203f;
	public static float scoreBackground_width = 489f;
	public static float scoreBackground_height = 752f;
	public static string scoreBackground_value = "";
	public static Rect scoreBackground_rect = new Rect(1428f, 203f, 489f, 752f);
	/// <summary>
	/// Region with no texture, drawn as an empty box; at 1406 to 1920 and 178 to 978 it is larger
	/// than the score panel on every side, and it reaches the right edge exactly, since 1406 + 514
	/// = 1920.
	/// </summary>
	public static float scores_area_x = 1406f;
	public static float scores_area_y = 178f;
	public static float scores_area_width = 514f;
	public static float scores_area_height = 800f;
	public static string scores_area_value = "";
	public static Rect scores_area_rect = new Rect(1406f, 178f, 514f, 800f);
	/// <summary>
	/// Small strip near the top-left, 78 to 275 across and 43 to 93 down.
	/// </summary>
	public static Texture restartLevel;
	public static float restartLevel_x = 78f;
	public static float restartLevel_y = 43f;
	public static float restartLevel_width = 197f;
	public static float restartLevel_height = 50f;
	public static string restartLevel_value = "";
	public static Rect restartLevel_rect = new Rect(78f, 43f, 197f, 50f);
	/// <summary>
	/// Pinned to the canvas origin with a 318 by 50 size.
	/// </summary>
	public static Texture DEBUGLevelName;
	public static float DEBUGLevelName_x = 0f;
	public static float DEBUGLevelName_y = 0f;
	public static float DEBUGLevelName_width = 318f;
	public static float DEBUGLevelName_height = 50f;
	public static string DEBUGLevelName_value = "";
	public static Rect DEBUGLevelName_rect = new Rect(0f, 0f, 318f, 50f);
	/// <summary>
	/// One of six elements, with deathSplatter, winLayer, tooSlowLayer, portalOverlay and
	/// tooSlowOverlay, that sit at 0,0 with size 1920 by 1080; they set the extent that most other
	/// positions here fit inside. Drawing one at full alpha paints over everything drawn before it
	/// in the same pass.
	/// </summary>
	public static Texture deathOverlay;
	public static float deathOverlay_x = 0f;
	public static float deathOverlay_y = 0f;
	public static float deathOverlay_width = 1920f;
	public static float deathOverlay_height = 1080f;
	public static string deathOverlay_value = "";
	public static Rect deathOverlay_rect = new Rect(0f, 0f, 1920f, 1080f);
	public static Texture deathSplatter;
	public static float deathSplatter_x = 0f;
	public static float deathSplatter_y = 0f;
	public static float deathSplatter_width = 1920f;
	public static float deathSplatter_height = 1080f;
	public static string deathSplatter_value = "";
	public static Rect deathSplatter_rect = new Rect(0f, 0f, 1920f, 1080f);
	public static Texture winLayer;
	public static float winLayer_x = 0f;
	public static float winLayer_y = 0f;
	public static float winLayer_width = 1920f;
	public static float winLayer_height = 1080f;
	public static string winLayer_value = "";
	public static Rect winLayer_rect = new Rect(0f, 0f, 1920f, 1080f);
	public static Texture tooSlowLayer;
	public static float tooSlowLayer_x = 0f;
	public static float tooSlowLayer_y = 0f;
	public static float tooSlowLayer_width = 1920f;
	public static float tooSlowLayer_height = 1080f;
	public static string tooSlowLayer_value = "";
	public static Rect tooSlowLayer_rect = new Rect(0f, 0f, 1920f, 1080f);
	public static Texture portalOverlay;
	public static float portalOverlay_x = 0f;
	public static float portalOverlay_y = 0f;
	public static float portalOverlay_width = 1920f;
	public static float portalOverlay_height = 1080f;
	public static string portalOverlay_value = "";
	public static Rect portalOverlay_rect = new Rect(0f, 0f, 1920f, 1080f);
	public static Texture tooSlowOverlay;
	public static float tooSlowOverlay_x = 0f;
	public static float tooSlowOverlay_y = 0f;
	public static float tooSlowOverlay_width = 1920f;
	public static float tooSlowOverlay_height = 1080f;
	public static string tooSlowOverlay_value = "";
	public static Rect tooSlowOverlay_rect = new Rect(0f, 0f, 1920f, 1080f);
	/// <summary>
	/// Thin marker right of centre: 984 to 992 across, 526 to 553 down. With proximityLeft ending
	/// at 928 + 8 = 936, the pair leaves a 48-pixel gap from 936 to 984 whose midpoint is 960, the
	/// horizontal centre.
	/// </summary>
	public static Texture proximityRight;
	public static float proximityRight_x = 984f;
	public static float proximityRight_y = 526f;
	public static float proximityRight_width = 8f;
	public static float proximityRight_height = 27f;
	public static string proximityRight_value = "";
	public static Rect proximityRight_rect = new Rect(984f, 526f, 8f, 27f);
	/// <summary>
	/// Left partner of proximityRight, one pixel lower and one pixel shorter: 527 to 553 down
	/// against 526 to 553, so both share the same bottom edge.
	/// </summary>
	public static Texture proximityLeft;
	public static float proximityLeft_x = 928f;
	public static float proximityLeft_y = 527f;
	public static float proximityLeft_width = 8f;
	public static float proximityLeft_height = 26f;
	public static string proximityLeft_value = "";
	public static Rect proximityLeft_rect = new Rect(928f, 527f, 8f, 26f);
	/// <summary>
	/// Wide band 21 to 1874 across and 351 to 812 down; button_run uses this same area as its click
	/// target, which covers most of the middle of the canvas.
	/// </summary>
	public static Texture run;
	public static float run_x = 21f;
	public static float run_y = 351f;
	public static float run_width = 1853f;
	public static float run_height = 461f;
	public static string run_value = "";
	public static Rect run_rect = new Rect(21f, 351f, 1853f, 461f);
	/// <summary>
	/// Same rectangle as messageBackground, 400 to 1519 across and 201 to 271 down; whichever of
	/// the two is drawn later shows on top.
	/// </summary>
	public static Texture messageBackgroundHighlight;
	public static float messageBackgroundHighlight_x = 400f;
	public static float messageBackgroundHighlight_y = 201f;
	public static float messageBackgroundHighlight_width = 1119f;
	public static float messageBackgroundHighlight_height = 70f;
	public static string messageBackgroundHighlight_value = "";
	public static Rect messageBackgroundHighlight_rect = new Rect(400f, 201f, 1119f, 70f);
	/// <summary>
	/// Copies the highlight's numbers exactly; keep both sets equal if the message strip is moved.
	/// </summary>
	public static Texture messageBackground;
	public static float messageBackground_x = 400f;
	public static float messageBackground_y = 201f;
	public static float messageBackground_width = 1119f;
	public static float messageBackground_height = 70f;
	public static string messageBackground_value = "";
	public static Rect messageBackground_rect = new Rect(400f, 201f, 1119f, 70f);
	/// <summary>
	/// 184 by 207 image at 1394 to 1578 across and 128 to 335 down; button_clitty hit-tests this
	/// rect.
	/// </summary>
	public static Texture clitty;
	public static float clitty_x = 1394f;
	public static float clitty_y = 128f;
	public static float clitty_width = 184f;
	public static float clitty_height = 207f;
	public static string clitty_value = "";
	public static Rect clitty_rect = new Rect(1394f, 128f, 184f, 207f);
	/// <summary>
	/// Click region with no texture, same size as clitty and on the same row but starting 172
	/// pixels further left, at 1222 to 1406 across. The two overlap between 1394 and 1406, so a
	/// press there goes to whichever of button_clitty and button_clittyOrigin_area runs first,
	/// because the first one to hit uses the event.
	/// </summary>
	public static float clittyOrigin_area_x = 1222f;
	public static float clittyOrigin_area_y = 128f;
	public static float clittyOrigin_area_width = 184f;
	public static float clittyOrigin_area_height = 207f;
	public static string clittyOrigin_area_value = "";
	public static Rect clittyOrigin_area_rect = new Rect(1222f, 128f, 184f, 207f);
	/// <summary>
	/// Same x and size as infoUber but 58 pixels lower; the two overlap from 73 to 102 down, so
	/// drawing both shows the later one over that band.
	/// </summary>
	public static Texture infoNormal;
	public static float infoNormal_x = 56f;
	public static float infoNormal_y = 73f;
	public static float infoNormal_width = 189f;
	public static float infoNormal_height = 87f;
	public static string infoNormal_value = "";
	public static Rect infoNormal_rect = new Rect(56f, 73f, 189f, 87f);
	/// <summary>
	/// Sits above infoNormal, 15 to 102 down against 73 to 160.
	/// </summary>
	public static Texture infoUber;
	public static float infoUber_x = 56f;
	public static float infoUber_y = 15f;
	public static float infoUber_width = 189f;
	public static float infoUber_height = 87f;
	public static string infoUber_value = "";
	public static Rect infoUber_rect = new Rect(56f, 15f, 189f, 87f);
	/// <summary>
	/// Right button of a two-button row: 993 to 1277 across. With button1of2 at 641 to 925 the gap
	/// is 68 pixels, and the row from 641 to 1277 has midpoint 959, centred on the canvas.
	/// </summary>
	public static Texture button2of2;
	public static float button2of2_x = 993f;
	public static float button2of2_y = 915f;
	public static float button2of2_width = 284f;
	public static float button2of2_height = 141f;
	public static string button2of2_value = "";
	public static Rect button2of2_rect = new Rect(993f, 915f, 284f, 141f);
	/// <summary>
	/// Left button of the two-button row; it shares y 915 and size 284 by 141 with all five row
	/// buttons.
	/// </summary>
	public static Texture button1of2;
	public static float button1of2_x = 641f;
	public static float button1of2_y = 915f;
	public static float button1of2_width = 284f;
	public static float button1of2_height = 141f;
	public static string button1of2_value = "";
	public static Rect button1of2_rect = new Rect(641f, 915f, 284f, 141f);
	/// <summary>
	/// Right button of a three-button row. The three run 491 to 775, 817 to 1101 and 1143 to 1427
	/// with 42-pixel gaps, and the row midpoint (491 + 1427) / 2 = 959 matches the two-button row.
	/// </summary>
	public static Texture button3of3;
	public static float button3of3_x = 1143f;
	public static float button3of3_y = 915f;
	public static float button3of3_width = 284f;
	public static float button3of3_height = 141f;
	public static string button3of3_value = "";
	public static Rect button3of3_rect = new Rect(1143f, 915f, 284f, 141f);
	/// <summary>
	/// Middle button of three; its centre 817 + 142 = 959 is the shared row centre.
	/// </summary>
	public static Texture button2of3;
	public static float button2of3_x = 817f;
	public static float button2of3_y = 915f;
	public static float button2of3_width = 284f;
	public static float button2of3_height = 141f;
	public static string button2of3_value = "";
	public static Rect button2of3_rect = new Rect(817f, 915f, 284f, 141f);
	/// <summary>
	/// Left button of three; its left edge 491 lines up with aimTextSlot's.
	/// </summary>
	public static Texture button1of3;
	public static float button1of3_x = 491f;
	public static float button1of3_y = 915f;
	public static float button1of3_width = 284f;
	public static float button1of3_height = 141f;
	public static string button1of3_value = "";
	public static Rect button1of3_rect = new Rect(491f, 915f, 284f, 141f);
	/// <summary>
	/// Same 284 by 141 size as the row buttons but at the top-left, 23 to 307 across and 0 to 141
	/// down.
	/// </summary>
	public static Texture watchReplay;
	public static float watchReplay_x = 23f;
	public static float watchReplay_y = 0f;
	public static float watchReplay_width = 284f;
	public static float watchReplay_height = 141f;
	public static string watchReplay_value = "";
	public static Rect watchReplay_rect = new Rect(23f, 0f, 284f, 141f);
	/// <summary>
	/// Panel from 0 to 308 across and 914 to 1089 down that holds the timer text region; draw it
	/// before draw_timerText_area so the box lands on top.
	/// </summary>
	public static Texture timerBackground;
	public static float timerBackground_x = 0f;
	public static float timerBackground_y = 914f;
	public static float timerBackground_width = 308f;
	public static float timerBackground_height = 175f;
	public static string timerBackground_value = "";
	public static Rect timerBackground_rect = new Rect(0f, 914f, 308f, 175f);
	/// <summary>
	/// Bounding box of the controller group: it starts at the leftmost glyph's x of 42 and its
	/// width 1839 ends at 1881, the right edge of the glyphs at 1815 + 66. draw_controller does not
	/// read these numbers; each part is drawn at its own position.
	/// </summary>
	public static float controller_x = 42f;
	public static float controller_y = 959f;
	public static float controller_width = 1839f;
	public static float controller_height = 73f;
	public static string controller_value = "";
	public static Rect controller_rect = new Rect(42f, 959f, 1839f, 73f);
	/// <summary>
	/// Text region for the right item of a three-item footer, 1508 to 1799 across; its glyphs sit
	/// to its right at 1815, 16 pixels away.
	/// </summary>
	public static float controller_textNext3of3_area_x = 1508f;
	public static float controller_textNext3of3_area_y = 962f;
	public static float controller_textNext3of3_area_width = 291f;
	public static float controller_textNext3of3_area_height = 58f;
	public static string controller_textNext3of3_area_value = "";
	public static Rect controller_textNext3of3_area_rect = new Rect(1508f, 962f, 291f, 58f);
	/// <summary>
	/// Both glyph variants for one key share the same rect, so a caller draws one of the pair;
	/// drawing both, as draw_controller does, stacks them with the later one on top.
	/// </summary>
	public static Texture controller_keyNext3of3PS;
	public static float controller_keyNext3of3PS_x = 1815f;
	public static float controller_keyNext3of3PS_y = 959f;
	public static float controller_keyNext3of3PS_width = 66f;
	public static float controller_keyNext3of3PS_height = 66f;
	public static string controller_keyNext3of3PS_value = "";
	public static Rect controller_keyNext3of3PS_rect = new Rect(1815f, 959f, 66f, 66f);
	public static Texture controller_keyNext3of3Xbox;
	public static float controller_keyNext3of3Xbox_x = 1815f;
	public static float controller_keyNext3of3Xbox_y = 959f;
	public static float controller_keyNext3of3Xbox_width = 66f;
	public static float controller_keyNext3of3Xbox_height = 66f;
	public static string controller_keyNext3of3Xbox_value = "";
	public static Rect controller_keyNext3of3Xbox_rect = new Rect(1815f, 959f, 66f, 66f);
	/// <summary>
	/// Middle footer item: text 895 to 1186 across with its glyphs to the left at 812 to 878,
	/// leaving a 17-pixel gap.
	/// </summary>
	public static float controller_textMenu2of3_area_x = 895f;
	public static float controller_textMenu2of3_area_y = 962f;
	public static float controller_textMenu2of3_area_width = 291f;
	public static float controller_textMenu2of3_area_height = 58f;
	public static string controller_textMenu2of3_area_value = "";
	public static Rect controller_textMenu2of3_area_rect = new Rect(895f, 962f, 291f, 58f);
	public static Texture controller_keyMenu2of3Xbox;
	public static float controller_keyMenu2of3Xbox_x = 812f;
	public static float controller_keyMenu2of3Xbox_y = 959f;
	public static float controller_keyMenu2of3Xbox_width = 66f;
	public static float controller_keyMenu2of3Xbox_height = 66f;
	public static string controller_keyMenu2of3Xbox_value = "";
	public static Rect controller_keyMenu2of3Xbox_rect = new Rect(812f, 959f, 66f, 66f);
	public static Texture controller_keyMenu2of3PS;
	public static float controller_keyMenu2of3PS_x = 812f;
	public static float controller_keyMenu2of3PS_y = 959f;
	public static float controller_keyMenu2of3PS_width = 66f;
	public static float controller_keyMenu2of3PS_height = 66f;
	public static string controller_keyMenu2of3PS_value = "";
	public static Rect controller_keyMenu2of3PS_rect = new Rect(812f, 959f, 66f, 66f);
	/// <summary>
	/// Left footer item: glyphs at 42 to 108 and text from 123, so for this item and the middle one
	/// the glyph comes before the text, while the right item puts it after.
	/// </summary>
	public static float controller_textRestart1of3_area_x = 123f;
	public static float controller_textRestart1of3_area_y = 962f;
	public static float controller_textRestart1of3_area_width = 291f;
	public static float controller_textRestart1of3_area_height = 58f;
	public static string controller_textRestart1of3_area_value = "";
	public static Rect controller_textRestart1of3_area_rect = new Rect(123f, 962f, 291f, 58f);
	public static Texture controller_keyRestart1of3Xbox;
	public static float controller_keyRestart1of3Xbox_x = 42f;
	public static float controller_keyRestart1of3Xbox_y = 959f;
	public static float controller_keyRestart1of3Xbox_width = 66f;
	public static float controller_keyRestart1of3Xbox_height = 66f;
	public static string controller_keyRestart1of3Xbox_value = "";
	public static Rect controller_keyRestart1of3Xbox_rect = new Rect(42f, 959f, 66f, 66f);
	public static Texture controller_keyRestart1of3PS;
	public static float controller_keyRestart1of3PS_x = 42f;
	public static float controller_keyRestart1of3PS_y = 959f;
	public static float controller_keyRestart1of3PS_width = 66f;
	public static float controller_keyRestart1of3PS_height = 66f;
	public static string controller_keyRestart1of3PS_value = "";
	public static Rect controller_keyRestart1of3PS_rect = new Rect(42f, 959f, 66f, 66f);
	/// <summary>
	/// Two-item footer: the right item's text runs 1513 to 1804 and its glyphs sit at 1815, the
	/// same spot as the three-item footer's right key, so the two layouts are meant to be shown one
	/// at a time.
	/// </summary>
	public static float controller_textMenu2of2_area_x = 1513f;
	public static float controller_textMenu2of2_area_y = 962f;
	public static float controller_textMenu2of2_area_width = 291f;
	public static float controller_textMenu2of2_area_height = 58f;
	public static string controller_textMenu2of2_area_value = "";
	public static Rect controller_textMenu2of2_area_rect = new Rect(1513f, 962f, 291f, 58f);
	public static Texture controller_keyMenu2of2Xbox;
	public static float controller_keyMenu2of2Xbox_x = 1815f;
	public static float controller_keyMenu2of2Xbox_y = 959f;
	public static float controller_keyMenu2of2Xbox_width = 66f;
	public static float controller_keyMenu2of2Xbox_height = 66f;
	public static string controller_keyMenu2of2Xbox_value = "";
	public static Rect controller_keyMenu2of2Xbox_rect = new Rect(1815f, 959f, 66f, 66f);
	public static Texture controller_keyMenu2of2PS;
	public static float controller_keyMenu2of2PS_x = 1815f;
	public static float controller_keyMenu2of2PS_y = 959f;
	public static float controller_keyMenu2of2PS_width = 66f;
	public static float controller_keyMenu2of2PS_height = 66f;
	public static string controller_keyMenu2of2PS_value = "";
	public static Rect controller_keyMenu2of2PS_rect = new Rect(1815f, 959f, 66f, 66f);
	/// <summary>
	/// Left item of the two-item footer; its text and glyph rects match the three-item footer's
	/// left item exactly.
	/// </summary>
	public static float controller_textRestart1of2_area_x = 123f;
	public static float controller_textRestart1of2_area_y = 962f;
	public static float controller_textRestart1of2_area_width = 291f;
	public static float controller_textRestart1of2_area_height = 58f;
	public static string controller_textRestart1of2_area_value = "";
	public static Rect controller_textRestart1of2_area_rect = new Rect(123f, 962f, 291f, 58f);
	public static Texture controller_keyRestart1of2Xbox;
	public static float controller_keyRestart1of2Xbox_x = 42f;
	public static float controller_keyRestart1of2Xbox_y = 959f;
	public static float controller_keyRestart1of2Xbox_width = 66f;
	public static float controller_keyRestart1of2Xbox_height = 66f;
	public static string controller_keyRestart1of2Xbox_value = "";
	public static Rect controller_keyRestart1of2Xbox_rect = new Rect(42f, 959f, 66f, 66f);
	public static Texture controller_keyRestart1of2PS;
	public static float controller_keyRestart1of2PS_x = 42f;
	public static float controller_keyRestart1of2PS_y = 959f;
	public static float controller_keyRestart1of2PS_width = 66f;
	public static float controller_keyRestart1of2PS_height = 66f;
	public static string controller_keyRestart1of2PS_value = "";
	public static Rect controller_keyRestart1of2PS_rect = new Rect(42f, 959f, 66f, 66f);
	/// <summary>
	/// Back text from 150 to 441 across, with its glyphs ending at 132 or 135 depending on the
	/// variant, so the gap is 18 or 15 pixels.
	/// </summary>
	public static float controller_textBack_area_x = 150f;
	public static float controller_textBack_area_y = 968f;
	public static float controller_textBack_area_width = 291f;
	public static float controller_textBack_area_height = 58f;
	public static string controller_textBack_area_value = "";
	public static Rect controller_textBack_area_rect = new Rect(150f, 968f, 291f, 58f);
	public static Texture controller_keyBackXbox;
	public static float controller_keyBackXbox_x = 66f;
	public static float controller_keyBackXbox_y = 966f;
	public static float controller_keyBackXbox_width = 66f;
	public static float controller_keyBackXbox_height = 66f;
	public static string controller_keyBackXbox_value = "";
	public static Rect controller_keyBackXbox_rect = new Rect(66f, 966f, 66f, 66f);
	/// <summary>
	/// Unlike the other pairs, the two Back glyph variants differ by a few pixels, this one at
	/// 69,965 against 66,966, so they do not exactly overlap.
	/// </summary>
	public static Texture controller_keyBackPS;
	public static float controller_keyBackPS_x = 69f;
	public static float controller_keyBackPS_y = 965f;
	public static float controller_keyBackPS_width = 66f;
	public static float controller_keyBackPS_height = 66f;
	public static string controller_keyBackPS_value = "";
	public static Rect controller_keyBackPS_rect = new Rect(69f, 965f, 66f, 66f);
	/// <summary>
	/// Play prompt on the right: text 1491 to 1782 and glyphs at 1798 to 1864, at the same heights
	/// as the Back prompt.
	/// </summary>
	public static float controller_textPlay_area_x = 1491f;
	public static float controller_textPlay_area_y = 968f;
	public static float controller_textPlay_area_width = 291f;
	public static float controller_textPlay_area_height = 58f;
	public static string controller_textPlay_area_value = "";
	public static Rect controller_textPlay_area_rect = new Rect(1491f, 968f, 291f, 58f);
	public static Texture controller_keyPlayXbox;
	public static float controller_keyPlayXbox_x = 1798f;
	public static float controller_keyPlayXbox_y = 966f;
	public static float controller_keyPlayXbox_width = 66f;
	public static float controller_keyPlayXbox_height = 66f;
	public static string controller_keyPlayXbox_value = "";
	public static Rect controller_keyPlayXbox_rect = new Rect(1798f, 966f, 66f, 66f);
	public static Texture controller_keyPlayPS;
	public static float controller_keyPlayPS_x = 1798f;
	public static float controller_keyPlayPS_y = 966f;
	public static float controller_keyPlayPS_width = 66f;
	public static float controller_keyPlayPS_height = 66f;
	public static string controller_keyPlayPS_value = "";
	public static Rect controller_keyPlayPS_rect = new Rect(1798f, 966f, 66f, 66f);
	/// <summary>
	/// Loads each texture from a Resources path made of HudPsd and the field's own name; call it
	/// before any draw_ or button_ method, since until then each Texture field holds null. Regions
	/// drawn as boxes have no texture and load nothing. Resources.Load returns null for a path with
	/// no matching asset, and that null is stored as is.
	/// </summary>
	public static void init()
	{
		// A second call returns at once, so calling init every frame costs only this check.
		if (inited)
		{
			return;
		}
		// The flag is set before any load, so even if some loads return null, later calls never
		// retry them.
		inited = true;
		// Each path must match an asset name under a Resources folder exactly; renaming an image
		// asset without changing its string here leaves the field null.
		titleOverlay = Resources.Load<Texture>("HudPsd/titleOverlay");
		titleOverlaySmall = Resources.Load<Texture>("HudPsd/titleOverlaySmall");
		aimOverlay = Resources.Load<Texture>("HudPsd/aimOverlay");
		aimTextSlot = Resources.Load<Texture>("HudPsd/aimTextSlot");
		scoreBackground = Resources.Load<Texture>("HudPsd/scoreBackground");
		restartLevel = Resources.Load<Texture>("HudPsd/restartLevel");
		DEBUGLevelName = Resources.Load<Texture>("HudPsd/DEBUGLevelName");
		deathOverlay = Resources.Load<Texture>("HudPsd/deathOverlay");
		deathSplatter = Resources.Load<Texture>("HudPsd/deathSplatter");
		winLayer = Resources.Load<Texture>("HudPsd/winLayer");
		tooSlowLayer = Resources.Load<Texture>("HudPsd/tooSlowLayer");
		portalOverlay = Resources.Load<Texture>("HudPsd/portalOverlay");
		tooSlowOverlay = Resources.Load<Texture>("HudPsd/tooSlowOverlay");
		proximityRight = Resources.Load<Texture>("HudPsd/proximityRight");
		proximityLeft = Resources.Load<Texture>("HudPsd/proximityLeft");
		run = Resources.Load<Texture>("HudPsd/run");
		messageBackgroundHighlight = Resources.Load<Texture>("HudPsd/messageBackgroundHighlight");
		messageBackground = Resources.Load<Texture>("HudPsd/messageBackground");
		clitty = Resources.Load<Texture>("HudPsd/clitty");
		infoNormal = Resources.Load<Texture>("HudPsd/infoNormal");
		infoUber = Resources.Load<Texture>("HudPsd/infoUber");
		button2of2 = Resources.Load<Texture>("HudPsd/button2of2");
		button1of2 = Resources.Load<Texture>("HudPsd/button1of2");
		button3of3 = Resources.Load<Texture>("HudPsd/button3of3");
		button2of3 = Resources.Load<Texture>("HudPsd/button2of3");
		button1of3 = Resources.Load<Texture>("HudPsd/button1of3");
		watchReplay = Resources.Load<Texture>("HudPsd/watchReplay");
		timerBackground = Resources.Load<Texture>("HudPsd/timerBackground");
		controller_keyNext3of3PS = Resources.Load<Texture>("HudPsd/controller_keyNext3of3PS");
		controller_keyNext3of3Xbox = Resources.Load<Texture>("HudPsd/controller_keyNext3of3Xbox");
		controller_keyMenu2of3Xbox = Resources.Load<Texture>("HudPsd/controller_keyMenu2of3Xbox");
		controller_keyMenu2of3PS = Resources.Load<Texture>("HudPsd/controller_keyMenu2of3PS");
		controller_keyRestart1of3Xbox = Resources.Load<Texture>("HudPsd/controller_keyRestart1of3Xbox");
		controller_keyRestart1of3PS = Resources.Load<Texture>("HudPsd/controller_keyRestart1of3PS");
		controller_keyMenu2of2Xbox = Resources.Load<Texture>("HudPsd/controller_keyMenu2of2Xbox");
		controller_keyMenu2of2PS = Resources.Load<Texture>("HudPsd/controller_keyMenu2of2PS");
		controller_keyRestart1of2Xbox = Resources.Load<Texture>("HudPsd/controller_keyRestart1of2Xbox");
		controller_keyRestart1of2PS = Resources.Load<Texture>("HudPsd/controller_keyRestart1of2PS");
		controller_keyBackXbox = Resources.Load<Texture>("HudPsd/controller_keyBackXbox");
		controller_keyBackPS = Resources.Load<Texture>("HudPsd/controller_keyBackPS");
		controller_keyPlayXbox = Resources.Load<Texture>("HudPsd/controller_keyPlayXbox");
		controller_keyPlayPS = Resources.Load<Texture>("HudPsd/controller_keyPlayPS");
	}

	/// <summary>
	/// Draws titleOverlay at its stored position shifted by offsetX and offsetY, keeping width and
	/// height, under a tint of r, g, b and alpha. For example offsetX 10 and offsetY -5 paint an
	/// 818 by 130 image at 559,188. Zero offsets and 1 for every channel draw the texture
	/// unmodified. The single-element draw_ methods below follow this same pattern.
	/// </summary>
	public static void draw_titleOverlay(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		// Saved so the tint applies only to this element.
		Color temp = GUI.color;
		// GUI.color multiplies the colour of what is drawn, so alpha 0.5 renders the texture at
		// half opacity and r 1, g 0, b 0 keeps only its red channel.
		GUI.color = new Color(r, g, b, alpha);
		// GUI.DrawTexture must be called from OnGUI and paints only during Repaint events, so
		// calls from other event passes leave nothing on screen.
		GUI.DrawTexture(new Rect(titleOverlay_x + offsetX, titleOverlay_y + offsetY, titleOverlay_width, titleOverlay_height), titleOverlay);
		// Restoring the saved colour keeps the tint from leaking into GUI calls made after this
		// one.
		GUI.color = temp;
	}
	/// <summary>
	/// Same steps as draw_titleOverlay for the small title; with zero offset it lands at 14,20.
	/// </summary>
	public static void draw_titleOverlaySmall(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(titleOverlaySmall_x + offsetX, titleOverlaySmall_y + offsetY, titleOverlaySmall_width, titleOverlaySmall_height), titleOverlaySmall);
		GUI.color = temp;
	}
	/// <summary>
	/// The offset moves the whole 1037 by 331 overlay; the slot inside it needs the same offset to
	/// stay aligned.
	/// </summary>
	public static void draw_aimOverlay(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(aimOverlay_x + offsetX, aimOverlay_y + offsetY, aimOverlay_width, aimOverlay_height), aimOverlay);
		GUI.color = temp;
	}
	/// <summary>
	/// Pass the same offsets used for draw_aimOverlay so the slot keeps its place inside it.
	/// </summary>
	public static void draw_aimTextSlot(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(aimTextSlot_x + offsetX, aimTextSlot_y + offsetY, aimTextSlot_width, aimTextSlot_height), aimTextSlot);
		GUI.color = temp;
	}
	/// <summary>
	/// Paints an empty GUI.Box in the current skin's box style instead of a texture, tinted the
	/// same way, over the timer text region.
	/// </summary>
	public static void draw_timerText_area(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(timerText_area_x + offsetX, timerText_area_y + offsetY, timerText_area_width, timerText_area_height), "");
		GUI.color = temp;
	}
	/// <summary>
	/// Score panel at 1428,203 shifted by the offsets.
	/// </summary>
	public static void draw_scoreBackground(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(scoreBackground_x + offsetX, scoreBackground_y + offsetY, scoreBackground_width, scoreBackground_height), scoreBackground);
		GUI.color = temp;
	}
	/// <summary>
	/// Box for the scores region; drawn after draw_scoreBackground it covers that panel, since it
	/// extends past it on every side.
	/// </summary>
	public static void draw_scores_area(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(scores_area_x + offsetX, scores_area_y + offsetY, scores_area_width, scores_area_height), "");
		GUI.color = temp;
	}
	/// <summary>
	/// Restart strip near the top-left, moved by the offsets.
	/// </summary>
	public static void draw_restartLevel(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(restartLevel_x + offsetX, restartLevel_y + offsetY, restartLevel_width, restartLevel_height), restartLevel);
		GUI.color = temp;
	}
	/// <summary>
	/// Stored x and y are 0, so the offsets alone decide how far it moves from the corner.
	/// </summary>
	public static void draw_DEBUGLevelName(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(DEBUGLevelName_x + offsetX, DEBUGLevelName_y + offsetY, DEBUGLevelName_width, DEBUGLevelName_height), DEBUGLevelName);
		GUI.color = temp;
	}
	/// <summary>
	/// Full-screen layer; the offsets shift the whole 1920 by 1080 image, so any nonzero offset
	/// leaves a strip along one edge uncovered by it.
	/// </summary>
	public static void draw_deathOverlay(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(deathOverlay_x + offsetX, deathOverlay_y + offsetY, deathOverlay_width, deathOverlay_height), deathOverlay);
		GUI.color = temp;
	}
	/// <summary>
	/// Same full-screen size as the death overlay; alpha fades it over whatever is already drawn.
	/// </summary>
	public static void draw_deathSplatter(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(deathSplatter_x + offsetX, deathSplatter_y + offsetY, deathSplatter_width, deathSplatter_height), deathSplatter);
		GUI.color = temp;
	}
	/// <summary>
	/// Full-screen layer drawn over everything painted before it in the pass.
	/// </summary>
	public static void draw_winLayer(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(winLayer_x + offsetX, winLayer_y + offsetY, winLayer_width, winLayer_height), winLayer);
		GUI.color = temp;
	}
	/// <summary>
	/// tooSlowLayer and tooSlowOverlay are separate full-screen images, so each can be faded on its
	/// own through alpha.
	/// </summary>
	public static void draw_tooSlowLayer(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(tooSlowLayer_x + offsetX, tooSlowLayer_y + offsetY, tooSlowLayer_width, tooSlowLayer_height), tooSlowLayer);
		GUI.color = temp;
	}
	/// <summary>
	/// Full-screen layer; r, g and b tint the whole image at once.
	/// </summary>
	public static void draw_portalOverlay(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(portalOverlay_x + offsetX, portalOverlay_y + offsetY, portalOverlay_width, portalOverlay_height), portalOverlay);
		GUI.color = temp;
	}
	/// <summary>
	/// Last of the full-screen layers in draw_document's order, so there it covers the other five.
	/// </summary>
	public static void draw_tooSlowOverlay(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(tooSlowOverlay_x + offsetX, tooSlowOverlay_y + offsetY, tooSlowOverlay_width, tooSlowOverlay_height), tooSlowOverlay);
		GUI.color = temp;
	}
	/// <summary>
	/// 8 by 27 marker; an offsetX of 10 moves it to start at 994.
	/// </summary>
	public static void draw_proximityRight(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(proximityRight_x + offsetX, proximityRight_y + offsetY, proximityRight_width, proximityRight_height), proximityRight);
		GUI.color = temp;
	}
	/// <summary>
	/// Left marker; moving the pair apart symmetrically needs opposite offsetX values, for example
	/// -10 here and 10 for the right one.
	/// </summary>
	public static void draw_proximityLeft(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(proximityLeft_x + offsetX, proximityLeft_y + offsetY, proximityLeft_width, proximityLeft_height), proximityLeft);
		GUI.color = temp;
	}
	/// <summary>
	/// Draws the wide run band; button_run calls it on Repaint.
	/// </summary>
	public static void draw_run(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(run_x + offsetX, run_y + offsetY, run_width, run_height), run);
		GUI.color = temp;
	}
	/// <summary>
	/// Immediate-mode button for the run image: call it once in every OnGUI event; on Repaint it
	/// draws, and on a left mouse-down inside run_rect shifted by the offsets it returns true. The
	/// click fires on press, not release. Tint arguments affect only the drawing, so a button at
	/// alpha 0 is invisible yet still takes clicks.
	/// </summary>
	public static bool button_run(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		// A control ID is requested on every event, not only the ones handled, so the sequence of
		// IDs stays the same across events for every control that follows.
		int id = GUIUtility.GetControlID(FocusType.Passive);
		// GetTypeForControl reports the event as this control sees it; a mouse event can come back
		// as EventType.Ignore while a different control holds GUIUtility.hotControl.
		EventType eventType = Event.current.GetTypeForControl(id);
		bool result = false;
		switch (eventType)
		{
		// Drawing only here matches GUI.DrawTexture, which paints only during Repaint.
		case EventType.Repaint:
			draw_run(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			// Rect is a struct, so shifting temp leaves run_rect unchanged for later calls.
			Rect temp = run_rect;
			temp.x += offsetX;
			temp.y += offsetY;
			// Button 0 is the primary mouse button, and the point tested is GameCursor.position
			// rather than Event.current.mousePosition. Rect.Contains includes the left and top
			// edges and excludes the right and bottom, so with zero offset x = 21 hits and x =
			// 1874 misses.
			if (Event.current.button == 0 && temp.Contains(GameCursor.position))
			{
				result = true;
				// Lets a caller that checks GUI.changed after a block of controls see that a
				// button fired.
				GUI.changed = true;
				// Marks the event used, so controls handled after this one see EventType.Used and
				// do not also react to the same press.
				Event.current.Use();
			}
			break;
		}
		}
		// False on every event except the one mouse-down that hits.
		return result;
	}
	public static void draw_messageBackgroundHighlight(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(messageBackgroundHighlight_x + offsetX, messageBackgroundHighlight_y + offsetY, messageBackgroundHighlight_width, messageBackgroundHighlight_height), messageBackgroundHighlight);
		GUI.color = temp;
	}
	public static void draw_messageBackground(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(messageBackground_x + offsetX, messageBackground_y + offsetY, messageBackground_width, messageBackground_height), messageBackground);
		GUI.color = temp;
	}
	/// <summary>
	/// Draws clitty at 1394,128 plus offsets; button_clitty calls it on Repaint.
	/// </summary>
	public static void draw_clitty(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(clitty_x + offsetX, clitty_y + offsetY, clitty_width, clitty_height), clitty);
		GUI.color = temp;
	}
	/// <summary>
	/// Same flow as button_run, hit-testing clitty_rect. With zero offset a left press at 1400,200
	/// returns true, because 1394 &lt;= 1400 &lt; 1578 and 128 &lt;= 200 &lt; 335.
	/// </summary>
	public static bool button_clitty(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		int id = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = Event.current.GetTypeForControl(id);
		bool result = false;
		switch (eventType)
		{
		case EventType.Repaint:
			draw_clitty(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect temp = clitty_rect;
			temp.x += offsetX;
			temp.y += offsetY;
			if (Event.current.button == 0 && temp.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
			break;
		}
		}
		return result;
	}
	/// <summary>
	/// Empty box over the clittyOrigin region; button_clittyOrigin_area never calls it, so the
	/// region shows only if a caller draws it separately.
	/// </summary>
	public static void draw_clittyOrigin_area(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(clittyOrigin_area_x + offsetX, clittyOrigin_area_y + offsetY, clittyOrigin_area_width, clittyOrigin_area_height), "");
		GUI.color = temp;
	}
	/// <summary>
	/// Click-only area: with no Repaint case it paints nothing and just takes left presses in
	/// clittyOrigin_area_rect plus offsets. A press at 1400,200 lies in both this rect (1222 to
	/// 1406) and clitty's, so whichever button method runs first that frame returns true and uses
	/// the event.
	/// </summary>
	public static bool button_clittyOrigin_area(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		int id = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = Event.current.GetTypeForControl(id);
		bool result = false;
		// Every other event, Repaint included, falls through and returns false.
		switch (eventType)
		{
		case EventType.MouseDown:
		{
			Rect temp = clittyOrigin_area_rect;
			temp.x += offsetX;
			temp.y += offsetY;
			if (Event.current.button == 0 && temp.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
			break;
		}
		}
		return result;
	}
	/// <summary>
	/// Info panel at 56,73; infoUber's default place is 58 pixels higher, so the two overlap.
	/// </summary>
	public static void draw_infoNormal(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(infoNormal_x + offsetX, infoNormal_y + offsetY, infoNormal_width, infoNormal_height), infoNormal);
		GUI.color = temp;
	}
	/// <summary>
	/// Info panel at 56,15, drawn with the same tint steps.
	/// </summary>
	public static void draw_infoUber(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(infoUber_x + offsetX, infoUber_y + offsetY, infoUber_width, infoUber_height), infoUber);
		GUI.color = temp;
	}
	/// <summary>
	/// Right button of the two-button row.
	/// </summary>
	public static void draw_button2of2(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(button2of2_x + offsetX, button2of2_y + offsetY, button2of2_width, button2of2_height), button2of2);
		GUI.color = temp;
	}
	/// <summary>
	/// Hit area 993 to 1277 across and 915 to 1056 down at zero offset; a press at x = 1277 misses,
	/// since the right edge is excluded.
	/// </summary>
	public static bool button_button2of2(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		int id = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = Event.current.GetTypeForControl(id);
		bool result = false;
		switch (eventType)
		{
		case EventType.Repaint:
			draw_button2of2(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect temp = button2of2_rect;
			temp.x += offsetX;
			temp.y += offsetY;
			if (Event.current.button == 0 && temp.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
			break;
		}
		}
		return result;
	}
	/// <summary>
	/// Left button of the two-button row.
	/// </summary>
	public static void draw_button1of2(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(button1of2_x + offsetX, button1of2_y + offsetY, button1of2_width, button1of2_height), button1of2);
		GUI.color = temp;
	}
	/// <summary>
	/// With offsetY -50 the hit area becomes 865 to 1006 down, and the drawn image moves by the
	/// same amount, since drawing and hit-testing take the same offsets.
	/// </summary>
	public static bool button_button1of2(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		int id = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = Event.current.GetTypeForControl(id);
		bool result = false;
		switch (eventType)
		{
		case EventType.Repaint:
			draw_button1of2(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect temp = button1of2_rect;
			temp.x += offsetX;
			temp.y += offsetY;
			if (Event.current.button == 0 && temp.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
			break;
		}
		}
		return result;
	}
	/// <summary>
	/// Right button of the three-button row.
	/// </summary>
	public static void draw_button3of3(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(button3of3_x + offsetX, button3of3_y + offsetY, button3of3_width, button3of3_height), button3of3);
		GUI.color = temp;
	}
	/// <summary>
	/// Hit area 1143 to 1427 across at zero offset; it does not overlap button2of3's, which ends at
	/// 1101.
	/// </summary>
	public static bool button_button3of3(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		int id = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = Event.current.GetTypeForControl(id);
		bool result = false;
		switch (eventType)
		{
		case EventType.Repaint:
			draw_button3of3(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect temp = button3of3_rect;
			temp.x += offsetX;
			temp.y += offsetY;
			if (Event.current.button == 0 && temp.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
			break;
		}
		}
		return result;
	}
	/// <summary>
	/// Middle button of the three-button row.
	/// </summary>
	public static void draw_button2of3(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(button2of3_x + offsetX, button2of3_y + offsetY, button2of3_width, button2of3_height), button2of3);
		GUI.color = temp;
	}
	/// <summary>
	/// Zero-offset hit area 817 to 1101 across; a press in the 42-pixel gap, say at 790, hits
	/// neither neighbour.
	/// </summary>
	public static bool button_button2of3(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		int id = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = Event.current.GetTypeForControl(id);
		bool result = false;
		switch (eventType)
		{
		case EventType.Repaint:
			draw_button2of3(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect temp = button2of3_rect;
			temp.x += offsetX;
			temp.y += offsetY;
			if (Event.current.button == 0 && temp.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
			break;
		}
		}
		return result;
	}
	/// <summary>
	/// Left button of the three-button row.
	/// </summary>
	public static void draw_button1of3(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(button1of3_x + offsetX, button1of3_y + offsetY, button1of3_width, button1of3_height), button1of3);
		GUI.color = temp;
	}
	/// <summary>
	/// Hit area 491 to 775 across. Within one row the rects do not overlap, so the row's button
	/// methods can run in any order and at most one returns true per press.
	/// </summary>
	public static bool button_button1of3(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		int id = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = Event.current.GetTypeForControl(id);
		bool result = false;
		switch (eventType)
		{
		case EventType.Repaint:
			draw_button1of3(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect temp = button1of3_rect;
			temp.x += offsetX;
			temp.y += offsetY;
			if (Event.current.button == 0 && temp.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
			break;
		}
		}
		return result;
	}
	/// <summary>
	/// Replay button image at the top-left, 23,0.
	/// </summary>
	public static void draw_watchReplay(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(watchReplay_x + offsetX, watchReplay_y + offsetY, watchReplay_width, watchReplay_height), watchReplay);
		GUI.color = temp;
	}
	/// <summary>
	/// Hit area 23 to 307 across and 0 to 141 down at zero offset; a press at 100,50 hits, though
	/// that point also lies inside restartLevel's drawn area.
	/// </summary>
	public static bool button_watchReplay(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		int id = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = Event.current.GetTypeForControl(id);
		bool result = false;
		switch (eventType)
		{
		case EventType.Repaint:
			draw_watchReplay(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect temp = watchReplay_rect;
			temp.x += offsetX;
			temp.y += offsetY;
			if (Event.current.button == 0 && temp.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
			break;
		}
		}
		return result;
	}
	/// <summary>
	/// Panel behind the timer region; shift it and draw_timerText_area by the same offsets to keep
	/// the box inside.
	/// </summary>
	public static void draw_timerBackground(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(timerBackground_x + offsetX, timerBackground_y + offsetY, timerBackground_width, timerBackground_height), timerBackground);
		GUI.color = temp;
	}
	/// <summary>
	/// Draws every part of the controller footer with one shared offset and tint, so the group
	/// moves and fades together. It paints all three layouts and both glyph variants of each key,
	/// so where spots are shared later calls cover earlier ones; the Menu2of2 glyphs at 1815,959
	/// land over the Next3of3 glyphs. One layout alone comes from calling the individual methods.
	/// </summary>
	public static void draw_controller(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		// Within each item the text box is drawn first, then its two glyph variants.
		draw_controller_textNext3of3_area(offsetX, offsetY, alpha, r, g, b);
		draw_controller_keyNext3of3PS(offsetX, offsetY, alpha, r, g, b);
		draw_controller_keyNext3of3Xbox(offsetX, offsetY, alpha, r, g, b);
		draw_controller_textMenu2of3_area(offsetX, offsetY, alpha, r, g, b);
		draw_controller_keyMenu2of3Xbox(offsetX, offsetY, alpha, r, g, b);
		draw_controller_keyMenu2of3PS(offsetX, offsetY, alpha, r, g, b);
		draw_controller_textRestart1of3_area(offsetX, offsetY, alpha, r, g, b);
		draw_controller_keyRestart1of3Xbox(offsetX, offsetY, alpha, r, g, b);
		draw_controller_keyRestart1of3PS(offsetX, offsetY, alpha, r, g, b);
		draw_controller_textMenu2of2_area(offsetX, offsetY, alpha, r, g, b);
		draw_controller_keyMenu2of2Xbox(offsetX, offsetY, alpha, r, g, b);
		draw_controller_keyMenu2of2PS(offsetX, offsetY, alpha, r, g, b);
		draw_controller_textRestart1of2_area(offsetX, offsetY, alpha, r, g, b);
		draw_controller_keyRestart1of2Xbox(offsetX, offsetY, alpha, r, g, b);
		draw_controller_keyRestart1of2PS(offsetX, offsetY, alpha, r, g, b);
		// Back and Play prompts come last and sit 6 pixels lower than the footer text above them,
		// at 968 instead of 962.
		draw_controller_textBack_area(offsetX, offsetY, alpha, r, g, b);
		draw_controller_keyBackXbox(offsetX, offsetY, alpha, r, g, b);
		draw_controller_keyBackPS(offsetX, offsetY, alpha, r, g, b);
		draw_controller_textPlay_area(offsetX, offsetY, alpha, r, g, b);
		draw_controller_keyPlayXbox(offsetX, offsetY, alpha, r, g, b);
		draw_controller_keyPlayPS(offsetX, offsetY, alpha, r, g, b);
	}
	/// <summary>
	/// Paints only the empty box for the Next text region of the three-item footer, no text.
	/// </summary>
	public static void draw_controller_textNext3of3_area(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(controller_textNext3of3_area_x + offsetX, controller_textNext3of3_area_y + offsetY, controller_textNext3of3_area_width, controller_textNext3of3_area_height), "");
		GUI.color = temp;
	}
	/// <summary>
	/// Next glyph, PS-suffixed variant, at 1815,959.
	/// </summary>
	public static void draw_controller_keyNext3of3PS(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(controller_keyNext3of3PS_x + offsetX, controller_keyNext3of3PS_y + offsetY, controller_keyNext3of3PS_width, controller_keyNext3of3PS_height), controller_keyNext3of3PS);
		GUI.color = temp;
	}
	/// <summary>
	/// Same rect as the PS-suffixed variant; draw only one of the two.
	/// </summary>
	public static void draw_controller_keyNext3of3Xbox(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(controller_keyNext3of3Xbox_x + offsetX, controller_keyNext3of3Xbox_y + offsetY, controller_keyNext3of3Xbox_width, controller_keyNext3of3Xbox_height), controller_keyNext3of3Xbox);
		GUI.color = temp;
	}
	/// <summary>
	/// Text box for the middle footer item at 895,962.
	/// </summary>
	public static void draw_controller_textMenu2of3_area(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(controller_textMenu2of3_area_x + offsetX, controller_textMenu2of3_area_y + offsetY, controller_textMenu2of3_area_width, controller_textMenu2of3_area_height), "");
		GUI.color = temp;
	}
	/// <summary>
	/// Menu glyph at 812,959, left of its text box.
	/// </summary>
	public static void draw_controller_keyMenu2of3Xbox(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(controller_keyMenu2of3Xbox_x + offsetX, controller_keyMenu2of3Xbox_y + offsetY, controller_keyMenu2of3Xbox_width, controller_keyMenu2of3Xbox_height), controller_keyMenu2of3Xbox);
		GUI.color = temp;
	}
	/// <summary>
	/// Same rect as controller_keyMenu2of3Xbox.
	/// </summary>
	public static void draw_controller_keyMenu2of3PS(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(controller_keyMenu2of3PS_x + offsetX, controller_keyMenu2of3PS_y + offsetY, controller_keyMenu2of3PS_width, controller_keyMenu2of3PS_height), controller_keyMenu2of3PS);
		GUI.color = temp;
	}
	/// <summary>
	/// Text box at 123,962, right of the Restart glyph.
	/// </summary>
	public static void draw_controller_textRestart1of3_area(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(controller_textRestart1of3_area_x + offsetX, controller_textRestart1of3_area_y + offsetY, controller_textRestart1of3_area_width, controller_textRestart1of3_area_height), "");
		GUI.color = temp;
	}
	/// <summary>
	/// Restart glyph at the left edge of the footer, 42,959.
	/// </summary>
	public static void draw_controller_keyRestart1of3Xbox(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(controller_keyRestart1of3Xbox_x + offsetX, controller_keyRestart1of3Xbox_y + offsetY, controller_keyRestart1of3Xbox_width, controller_keyRestart1of3Xbox_height), controller_keyRestart1of3Xbox);
		GUI.color = temp;
	}
	/// <summary>
	/// Shares 42,959 with the Xbox-suffixed variant.
	/// </summary>
	public static void draw_controller_keyRestart1of3PS(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(controller_keyRestart1of3PS_x + offsetX, controller_keyRestart1of3PS_y + offsetY, controller_keyRestart1of3PS_width, controller_keyRestart1of3PS_height), controller_keyRestart1of3PS);
		GUI.color = temp;
	}
	/// <summary>
	/// Text box at 1513,962, 5 pixels right of the three-item footer's Next text.
	/// </summary>
	public static void draw_controller_textMenu2of2_area(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(controller_textMenu2of2_area_x + offsetX, controller_textMenu2of2_area_y + offsetY, controller_textMenu2of2_area_width, controller_textMenu2of2_area_height), "");
		GUI.color = temp;
	}
	/// <summary>
	/// Glyph at 1815,959, the same spot as the Next glyphs.
	/// </summary>
	public static void draw_controller_keyMenu2of2Xbox(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(controller_keyMenu2of2Xbox_x + offsetX, controller_keyMenu2of2Xbox_y + offsetY, controller_keyMenu2of2Xbox_width, controller_keyMenu2of2Xbox_height), controller_keyMenu2of2Xbox);
		GUI.color = temp;
	}
	/// <summary>
	/// Same rect as controller_keyMenu2of2Xbox.
	/// </summary>
	public static void draw_controller_keyMenu2of2PS(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(controller_keyMenu2of2PS_x + offsetX, controller_keyMenu2of2PS_y + offsetY, controller_keyMenu2of2PS_width, controller_keyMenu2of2PS_height), controller_keyMenu2of2PS);
		GUI.color = temp;
	}
	/// <summary>
	/// Same rect as controller_textRestart1of3_area, so either layout's left text box lands at
	/// 123,962.
	/// </summary>
	public static void draw_controller_textRestart1of2_area(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(controller_textRestart1of2_area_x + offsetX, controller_textRestart1of2_area_y + offsetY, controller_textRestart1of2_area_width, controller_textRestart1of2_area_height), "");
		GUI.color = temp;
	}
	/// <summary>
	/// Same position as the three-item Restart glyph, 42,959.
	/// </summary>
	public static void draw_controller_keyRestart1of2Xbox(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(controller_keyRestart1of2Xbox_x + offsetX, controller_keyRestart1of2Xbox_y + offsetY, controller_keyRestart1of2Xbox_width, controller_keyRestart1of2Xbox_height), controller_keyRestart1of2Xbox);
		GUI.color = temp;
	}
	/// <summary>
	/// Shares 42,959 with its Xbox-suffixed counterpart.
	/// </summary>
	public static void draw_controller_keyRestart1of2PS(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(controller_keyRestart1of2PS_x + offsetX, controller_keyRestart1of2PS_y + offsetY, controller_keyRestart1of2PS_width, controller_keyRestart1of2PS_height), controller_keyRestart1of2PS);
		GUI.color = temp;
	}
	/// <summary>
	/// Back text box at 150,968.
	/// </summary>
	public static void draw_controller_textBack_area(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(controller_textBack_area_x + offsetX, controller_textBack_area_y + offsetY, controller_textBack_area_width, controller_textBack_area_height), "");
		GUI.color = temp;
	}
	/// <summary>
	/// Back glyph at 66,966.
	/// </summary>
	public static void draw_controller_keyBackXbox(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(controller_keyBackXbox_x + offsetX, controller_keyBackXbox_y + offsetY, controller_keyBackXbox_width, controller_keyBackXbox_height), controller_keyBackXbox);
		GUI.color = temp;
	}
	/// <summary>
	/// Back glyph at 69,965, 3 pixels right and 1 up from the other variant, so swapping variants
	/// shifts the glyph slightly.
	/// </summary>
	public static void draw_controller_keyBackPS(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(controller_keyBackPS_x + offsetX, controller_keyBackPS_y + offsetY, controller_keyBackPS_width, controller_keyBackPS_height), controller_keyBackPS);
		GUI.color = temp;
	}
	/// <summary>
	/// Play text box at 1491,968.
	/// </summary>
	public static void draw_controller_textPlay_area(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(controller_textPlay_area_x + offsetX, controller_textPlay_area_y + offsetY, controller_textPlay_area_width, controller_textPlay_area_height), "");
		GUI.color = temp;
	}
	/// <summary>
	/// Play glyph at 1798,966, right of its text box.
	/// </summary>
	public static void draw_controller_keyPlayXbox(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(controller_keyPlayXbox_x + offsetX, controller_keyPlayXbox_y + offsetY, controller_keyPlayXbox_width, controller_keyPlayXbox_height), controller_keyPlayXbox);
		GUI.color = temp;
	}
	/// <summary>
	/// Shares 1798,966 with controller_keyPlayXbox.
	/// </summary>
	public static void draw_controller_keyPlayPS(float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f)
	{
		Color temp = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(controller_keyPlayPS_x + offsetX, controller_keyPlayPS_y + offsetY, controller_keyPlayPS_width, controller_keyPlayPS_height), controller_keyPlayPS);
		GUI.color = temp;
	}
	/// <summary>
	/// Paints every element at its stored place, full opacity and no tint, in declaration order, so
	/// the whole layout appears at once with later pieces over earlier ones. It calls no button_
	/// method, so it handles no input, and it calls the controller parts directly, in the same
	/// order and with the same result as draw_controller at zero offset. Like the other draw
	/// methods it needs init first and an OnGUI pass.
	/// </summary>
	public static void draw_document()
	{
		// Arguments spell out the defaults: zero offsets and 1 for alpha, r, g and b.
		draw_titleOverlay(0f, 0f, 1f, 1f, 1f, 1f);
		draw_titleOverlaySmall(0f, 0f, 1f, 1f, 1f, 1f);
		draw_aimOverlay(0f, 0f, 1f, 1f, 1f, 1f);
		draw_aimTextSlot(0f, 0f, 1f, 1f, 1f, 1f);
		draw_timerText_area(0f, 0f, 1f, 1f, 1f, 1f);
		draw_scoreBackground(0f, 0f, 1f, 1f, 1f, 1f);
		draw_scores_area(0f, 0f, 1f, 1f, 1f, 1f);
		draw_restartLevel(0f, 0f, 1f, 1f, 1f, 1f);
		draw_DEBUGLevelName(0f, 0f, 1f, 1f, 1f, 1f);
		// From here the six full-screen layers each cover everything drawn above them wherever
		// their pixels are opaque.
		draw_deathOverlay(0f, 0f, 1f, 1f, 1f, 1f);
		draw_deathSplatter(0f, 0f, 1f, 1f, 1f, 1f);
		draw_winLayer(0f, 0f, 1f, 1f, 1f, 1f);
		draw_tooSlowLayer(0f, 0f, 1f, 1f, 1f, 1f);
		draw_portalOverlay(0f, 0f, 1f, 1f, 1f, 1f);
		draw_tooSlowOverlay(0f, 0f, 1f, 1f, 1f, 1f);
		draw_proximityRight(0f, 0f, 1f, 1f, 1f, 1f);
		draw_proximityLeft(0f, 0f, 1f, 1f, 1f, 1f);
		// Drawn through draw_run, not button_run, so the run band shows but takes no clicks here.
		draw_run(0f, 0f, 1f, 1f, 1f, 1f);
		draw_messageBackgroundHighlight(0f, 0f, 1f, 1f, 1f, 1f);
		draw_messageBackground(0f, 0f, 1f, 1f, 1f, 1f);
		draw_clitty(0f, 0f, 1f, 1f, 1f, 1f);
		draw_clittyOrigin_area(0f, 0f, 1f, 1f, 1f, 1f);
		draw_infoNormal(0f, 0f, 1f, 1f, 1f, 1f);
		draw_infoUber(0f, 0f, 1f, 1f, 1f, 1f);
		draw_button2of2(0f, 0f, 1f, 1f, 1f, 1f);
		draw_button1of2(0f, 0f, 1f, 1f, 1f, 1f);
		draw_button3of3(0f, 0f, 1f, 1f, 1f, 1f);
		draw_button2of3(0f, 0f, 1f, 1f, 1f, 1f);
		draw_button1of3(0f, 0f, 1f, 1f, 1f, 1f);
		draw_watchReplay(0f, 0f, 1f, 1f, 1f, 1f);
		draw_timerBackground(0f, 0f, 1f, 1f, 1f, 1f);
		// Footer parts follow in the same order draw_controller uses.
		draw_controller_textNext3of3_area(0f, 0f, 1f, 1f, 1f, 1f);
		draw_controller_keyNext3of3PS(0f, 0f, 1f, 1f, 1f, 1f);
		draw_controller_keyNext3of3Xbox(0f, 0f, 1f, 1f, 1f, 1f);
		draw_controller_textMenu2of3_area(0f, 0f, 1f, 1f, 1f, 1f);
		draw_controller_keyMenu2of3Xbox(0f, 0f, 1f, 1f, 1f, 1f);
		draw_controller_keyMenu2of3PS(0f, 0f, 1f, 1f, 1f, 1f);
		draw_controller_textRestart1of3_area(0f, 0f, 1f, 1f, 1f, 1f);
		draw_controller_keyRestart1of3Xbox(0f, 0f, 1f, 1f, 1f, 1f);
		draw_controller_keyRestart1of3PS(0f, 0f, 1f, 1f, 1f, 1f);
		draw_controller_textMenu2of2_area(0f, 0f, 1f, 1f, 1f, 1f);
		draw_controller_keyMenu2of2Xbox(0f, 0f, 1f, 1f, 1f, 1f);
		draw_controller_keyMenu2of2PS(0f, 0f, 1f, 1f, 1f, 1f);
		draw_controller_textRestart1of2_area(0f, 0f, 1f, 1f, 1f, 1f);
		draw_controller_keyRestart1of2Xbox(0f, 0f, 1f, 1f, 1f, 1f);
		draw_controller_keyRestart1of2PS(0f, 0f, 1f, 1f, 1f, 1f);
		draw_controller_textBack_area(0f, 0f, 1f, 1f, 1f, 1f);
		draw_controller_keyBackXbox(0f, 0f, 1f, 1f, 1f, 1f);
		draw_controller_keyBackPS(0f, 0f, 1f, 1f, 1f, 1f);
		draw_controller_textPlay_area(0f, 0f, 1f, 1f, 1f, 1f);
		draw_controller_keyPlayXbox(0f, 0f, 1f, 1f, 1f, 1f);
		// Last call, so the Play glyph sits on top of everything drawn before it.
		draw_controller_keyPlayPS(0f, 0f, 1f, 1f, 1f, 1f);
	}
}
