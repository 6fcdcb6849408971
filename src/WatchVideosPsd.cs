/*
 * Lays out one fixed GUI screen as absolute rectangles: a central panel with four image buttons
 * and a title box, two stat panels of labelled boxes on either side, and a controller hint strip
 * along the bottom. init loads the images once from Resources, and each draw_ method paints one
 * element with Unity's immediate-mode GUI. Callers fill the static _value strings before drawing
 * so the boxes show text. The group methods and draw_document call the single-element methods in
 * back-to-front order. Every draw call must run inside an OnGUI pass, and only after init has been
 * called.
 */
using UnityEngine;

/// <summary>
/// Nothing here is per-instance, so every field is shared by all callers. Changing a coordinate or
/// a _value string affects every later draw anywhere in the program.
/// </summary>
public class WatchVideosPsd
{
	/// <summary>
	/// Guard for init so the Resources lookups run once per program run. Nothing resets it.
	/// </summary>
	private static bool inited = false;
	/// <summary>
	/// The central panel's horizontal centre is 667 + 584 / 2 = 959. The intro, outro and back
	/// buttons (817 + 284 / 2) and the title area (721 + 476 / 2) share that centre, so moving the
	/// panel means moving all of them by the same amount.
	/// </summary>
	public static float box_x = 667f;
	public static float box_y = 124f;
	public static float box_width = 584f;
	public static float box_height = 828f;
	/// <summary>
	/// draw_box passes the texture to GUI.DrawTexture, so this string is not shown on screen. The
	/// same holds for every _value field that belongs to an image element.
	/// </summary>
	public static string box_value = "";
	/// <summary>
	/// The draw methods build their Rect from the four float fields above, not from this Rect. To
	/// move or resize the element, edit the floats; this copy only mirrors them at startup.
	/// </summary>
	public static Rect box_rect = new Rect(667f, 124f, 584f, 828f);
	/// <summary>
	/// Stays null until init loads it, and also if no asset exists at the Resources path.
	/// </summary>
	public static Texture box;
	/// <summary>
	/// The outro2 image spans y 581 to 722 and outro1 spans 479 to 620, so they share the band from
	/// 581 to 620. draw_document paints outro2 before outro1, so outro1 covers outro2 in that band.
	/// </summary>
	public static float outro2_x = 817f;
	public static float outro2_y = 581f;
	public static float outro2_width = 284f;
	public static float outro2_height = 141f;
	public static string outro2_value = "";
	public static Rect outro2_rect = new Rect(817f, 581f, 284f, 141f);
	public static Texture outro2;
	/// <summary>
	/// Sits 164 px below the top of the intro image (315 to 479), leaving a 23 px gap after intro
	/// ends at 456.
	/// </summary>
	public static float outro1_x = 817f;
	public static float outro1_y = 479f;
	public static float outro1_width = 284f;
	public static float outro1_height = 141f;
	public static string outro1_value = "";
	public static Rect outro1_rect = new Rect(817f, 479f, 284f, 141f);
	public static Texture outro1;
	/// <summary>
	/// The first of the four stacked images in the central panel. Each is 284 x 141 and
	/// left-aligned at x 817.
	/// </summary>
	public static float intro_x = 817f;
	public static float intro_y = 315f;
	public static float intro_width = 284f;
	public static float intro_height = 141f;
	public static string intro_value = "";
	public static Rect intro_rect = new Rect(817f, 315f, 284f, 141f);
	public static Texture intro;
	/// <summary>
	/// The lowest image in the panel, spanning y 730 to 871, which is 8 px below where outro2 ends
	/// at 722. It stays inside the panel, which ends at 124 + 828 = 952.
	/// </summary>
	public static float back_x = 817f;
	public static float back_y = 730f;
	public static float back_width = 284f;
	public static float back_height = 141f;
	public static string back_value = "";
	public static Rect back_rect = new Rect(817f, 730f, 284f, 141f);
	public static Texture back;
	/// <summary>
	/// The title has no texture. It is drawn as a GUI.Box whose label is title_area_value, spanning
	/// y 202 to 313 just above the intro image.
	/// </summary>
	public static float title_area_x = 721f;
	public static float title_area_y = 202f;
	public static float title_area_width = 476f;
	public static float title_area_height = 111f;
	/// <summary>
	/// The title text the caller wants shown. When it is empty, GUI.Box draws only the skin's box
	/// background.
	/// </summary>
	public static string title_area_value = "";
	public static Rect title_area_rect = new Rect(721f, 202f, 476f, 111f);
	/// <summary>
	/// These bounds equal the background image's rectangle, so they describe the whole left stat
	/// panel. Child coordinates are absolute screen positions, not offsets from this origin.
	/// </summary>
	public static float globalStats_x = 236f;
	public static float globalStats_y = 273f;
	public static float globalStats_width = 332f;
	public static float globalStats_height = 534f;
	public static string globalStats_value = "";
	public static Rect globalStats_rect = new Rect(236f, 273f, 332f, 534f);
	/// <summary>
	/// The panel backdrop. draw_globalStats paints it first so that every box of the panel sits on
	/// top of it.
	/// </summary>
	public static float globalStats_background_x = 236f;
	public static float globalStats_background_y = 273f;
	public static float globalStats_background_width = 332f;
	public static float globalStats_background_height = 534f;
	public static string globalStats_background_value = "";
	public static Rect globalStats_background_rect = new Rect(236f, 273f, 332f, 534f);
	public static Texture globalStats_background;
	/// <summary>
	/// Three 44 px boxes share row y 496: skullsNormal at 300, skullsUber at 376 and taunts at 453.
	/// Their widths are 55, 59 and 57, leaving roughly 18 to 21 px between them.
	/// </summary>
	public static float globalStats_taunts_area_x = 453f;
	public static float globalStats_taunts_area_y = 496f;
	public static float globalStats_taunts_area_width = 57f;
	public static float globalStats_taunts_area_height = 44f;
	/// <summary>
	/// Text shown in the taunts box; the caller sets it before drawing.
	/// </summary>
	public static string globalStats_taunts_area_value = "";
	public static Rect globalStats_taunts_area_rect = new Rect(453f, 496f, 57f, 44f);
	public static float globalStats_skullsUber_area_x = 376f;
	public static float globalStats_skullsUber_area_y = 496f;
	public static float globalStats_skullsUber_area_width = 59f;
	public static float globalStats_skullsUber_area_height = 44f;
	public static string globalStats_skullsUber_area_value = "";
	public static Rect globalStats_skullsUber_area_rect = new Rect(376f, 496f, 59f, 44f);
	/// <summary>
	/// Leftmost of the three boxes on row y 496. It ends at 355, 21 px before skullsUber begins.
	/// </summary>
	public static float globalStats_skullsNormal_area_x = 300f;
	public static float globalStats_skullsNormal_area_y = 496f;
	public static float globalStats_skullsNormal_area_width = 55f;
	public static float globalStats_skullsNormal_area_height = 44f;
	public static string globalStats_skullsNormal_area_value = "";
	public static Rect globalStats_skullsNormal_area_rect = new Rect(300f, 496f, 55f, 44f);
	/// <summary>
	/// Right-hand box of the totals row at y 393, starting 19 px after the label box that ends at
	/// 295 + 136 = 431.
	/// </summary>
	public static float globalStats_totalValue_area_x = 450f;
	public static float globalStats_totalValue_area_y = 393f;
	public static float globalStats_totalValue_area_width = 58f;
	public static float globalStats_totalValue_area_height = 44f;
	public static string globalStats_totalValue_area_value = "";
	public static Rect globalStats_totalValue_area_rect = new Rect(450f, 393f, 58f, 44f);
	/// <summary>
	/// Label box of the totals row. Its text comes from globalStats_totalText_area_value rather
	/// than being fixed here.
	/// </summary>
	public static float globalStats_totalText_area_x = 295f;
	public static float globalStats_totalText_area_y = 393f;
	public static float globalStats_totalText_area_width = 136f;
	public static float globalStats_totalText_area_height = 44f;
	public static string globalStats_totalText_area_value = "";
	public static Rect globalStats_totalText_area_rect = new Rect(295f, 393f, 136f, 44f);
	/// <summary>
	/// The top row of the panel at y 343. It is 41 px tall rather than 44 and ends at 384, 9 px
	/// above the totals row.
	/// </summary>
	public static float globalStats_zoneName_area_x = 306f;
	public static float globalStats_zoneName_area_y = 343f;
	public static float globalStats_zoneName_area_width = 202f;
	public static float globalStats_zoneName_area_height = 41f;
	public static string globalStats_zoneName_area_value = "";
	public static Rect globalStats_zoneName_area_rect = new Rect(306f, 343f, 202f, 41f);
	/// <summary>
	/// Label column rows run finishes 552, restarts 603, deaths 654, tries 705. Each step is 51 px,
	/// so every 44 px box leaves a 7 px gap. The tries row ends at 749, inside the panel's bottom
	/// at 273 + 534 = 807.
	/// </summary>
	public static float globalStats_tries_area_x = 297f;
	public static float globalStats_tries_area_y = 705f;
	public static float globalStats_tries_area_width = 113f;
	public static float globalStats_tries_area_height = 44f;
	public static string globalStats_tries_area_value = "";
	public static Rect globalStats_tries_area_rect = new Rect(297f, 705f, 113f, 44f);
	public static float globalStats_deaths_area_x = 297f;
	public static float globalStats_deaths_area_y = 654f;
	public static float globalStats_deaths_area_width = 113f;
	public static float globalStats_deaths_area_height = 44f;
	public static string globalStats_deaths_area_value = "";
	public static Rect globalStats_deaths_area_rect = new Rect(297f, 654f, 113f, 44f);
	/// <summary>
	/// Along with finishes, this row starts at x 296 with width 114, while deaths and tries start
	/// at 297 with width 113. All four therefore end at x 410.
	/// </summary>
	public static float globalStats_restarts_area_x = 296f;
	public static float globalStats_restarts_area_y = 603f;
	public static float globalStats_restarts_area_width = 114f;
	public static float globalStats_restarts_area_height = 44f;
	public static string globalStats_restarts_area_value = "";
	public static Rect globalStats_restarts_area_rect = new Rect(296f, 603f, 114f, 44f);
	public static float globalStats_finishes_area_x = 296f;
	public static float globalStats_finishes_area_y = 552f;
	public static float globalStats_finishes_area_width = 114f;
	public static float globalStats_finishes_area_height = 44f;
	public static string globalStats_finishes_area_value = "";
	public static Rect globalStats_finishes_area_rect = new Rect(296f, 552f, 114f, 44f);
	/// <summary>
	/// The value column starts at x 425, 15 px right of where the labels end at 410. Each value box
	/// shares its y with the matching label, so tries and triesValue form one row at 705.
	/// </summary>
	public static float globalStats_triesValue_area_x = 425f;
	public static float globalStats_triesValue_area_y = 705f;
	public static float globalStats_triesValue_area_width = 85f;
	public static float globalStats_triesValue_area_height = 44f;
	public static string globalStats_triesValue_area_value = "";
	public static Rect globalStats_triesValue_area_rect = new Rect(425f, 705f, 85f, 44f);
	/// <summary>
	/// Pairs with the deaths label on row 654. The caller puts the number in
	/// globalStats_deathsValue_area_value.
	/// </summary>
	public static float globalStats_deathsValue_area_x = 425f;
	public static float globalStats_deathsValue_area_y = 654f;
	public static float globalStats_deathsValue_area_width = 85f;
	public static float globalStats_deathsValue_area_height = 44f;
	public static string globalStats_deathsValue_area_value = "";
	public static Rect globalStats_deathsValue_area_rect = new Rect(425f, 654f, 85f, 44f);
	/// <summary>
	/// Pairs with the restarts label on row 603.
	/// </summary>
	public static float globalStats_restartsValue_area_x = 425f;
	public static float globalStats_restartsValue_area_y = 603f;
	public static float globalStats_restartsValue_area_width = 85f;
	public static float globalStats_restartsValue_area_height = 44f;
	public static string globalStats_restartsValue_area_value = "";
	public static Rect globalStats_restartsValue_area_rect = new Rect(425f, 603f, 85f, 44f);
	/// <summary>
	/// Pairs with the finishes label on row 552, the first row of the label column.
	/// </summary>
	public static float globalStats_finishesValue_area_x = 425f;
	public static float globalStats_finishesValue_area_y = 552f;
	public static float globalStats_finishesValue_area_width = 85f;
	public static float globalStats_finishesValue_area_height = 44f;
	public static string globalStats_finishesValue_area_value = "";
	public static Rect globalStats_finishesValue_area_rect = new Rect(425f, 552f, 85f, 44f);
	/// <summary>
	/// Bounds of the bottom strip: x 66 to 441 and y 965 to 1032. These cover both key icons and
	/// the text back, whose right edge is 150 + 291 = 441. No draw method reads these values;
	/// draw_controller uses each child's own fields.
	/// </summary>
	public static float controller_x = 66f;
	public static float controller_y = 965f;
	public static float controller_width = 375f;
	public static float controller_height = 67f;
	public static string controller_value = "";
	public static Rect controller_rect = new Rect(66f, 965f, 375f, 67f);
	/// <summary>
	/// The text box to the right of the key icon. Its left edge at 150 leaves 15 px after the Xbox
	/// icon ends at 132.
	/// </summary>
	public static float controller_textBack_area_x = 150f;
	public static float controller_textBack_area_y = 968f;
	public static float controller_textBack_area_width = 291f;
	public static float controller_textBack_area_height = 58f;
	public static string controller_textBack_area_value = "";
	public static Rect controller_textBack_area_rect = new Rect(150f, 968f, 291f, 58f);
	/// <summary>
	/// The icon square is 66 x 66, spanning 66 to 132 horizontally and 966 to 1032 vertically.
	/// </summary>
	public static float controller_keyBackXbox_x = 66f;
	public static float controller_keyBackXbox_y = 966f;
	public static float controller_keyBackXbox_width = 66f;
	public static float controller_keyBackXbox_height = 66f;
	public static string controller_keyBackXbox_value = "";
	public static Rect controller_keyBackXbox_rect = new Rect(66f, 966f, 66f, 66f);
	public static Texture controller_keyBackXbox;
	/// <summary>
	/// This icon sits 3 px right of the Xbox icon and 1 px higher, so the two nearly coincide. Both
	/// draw_controller and draw_document paint it after the Xbox icon, so it ends up on top.
	/// </summary>
	public static float controller_keyBackPS_x = 69f;
	public static float controller_keyBackPS_y = 965f;
	public static float controller_keyBackPS_width = 66f;
	public static float controller_keyBackPS_height = 66f;
	public static string controller_keyBackPS_value = "";
	public static Rect controller_keyBackPS_rect = new Rect(69f, 965f, 66f, 66f);
	public static Texture controller_keyBackPS;
	/// <summary>
	/// The right stat panel is the left panel shifted 1123 px to the right (1359 - 236), with the
	/// same size and y values. For example, taunts moves from 453 to 1576 and zoneName from 306 to
	/// 1429.
	/// </summary>
	public static float sixSixSixStats_x = 1359f;
	public static float sixSixSixStats_y = 273f;
	public static float sixSixSixStats_width = 332f;
	public static float sixSixSixStats_height = 534f;
	public static string sixSixSixStats_value = "";
	public static Rect sixSixSixStats_rect = new Rect(1359f, 273f, 332f, 534f);
	/// <summary>
	/// The right panel's backdrop, painted first by draw_sixSixSixStats.
	/// </summary>
	public static float sixSixSixStats_background_x = 1359f;
	public static float sixSixSixStats_background_y = 273f;
	public static float sixSixSixStats_background_width = 332f;
	public static float sixSixSixStats_background_height = 534f;
	public static string sixSixSixStats_background_value = "";
	public static Rect sixSixSixStats_background_rect = new Rect(1359f, 273f, 332f, 534f);
	public static Texture sixSixSixStats_background;
	/// <summary>
	/// Presents and peaks sit on row y 603, the row the left panel gives to restarts. Peaks starts
	/// at 1461 and presents at 1538, matching the skullsUber and taunts columns shifted right by
	/// 1123 and down by 107.
	/// </summary>
	public static float sixSixSixStats_presents_area_x = 1538f;
	public static float sixSixSixStats_presents_area_y = 603f;
	public static float sixSixSixStats_presents_area_width = 57f;
	public static float sixSixSixStats_presents_area_height = 44f;
	public static string sixSixSixStats_presents_area_value = "";
	public static Rect sixSixSixStats_presents_area_rect = new Rect(1538f, 603f, 57f, 44f);
	/// <summary>
	/// At 59 px it has the same width as the skullsUber box in the row above.
	/// </summary>
	public static float sixSixSixStats_peaks_area_x = 1461f;
	public static float sixSixSixStats_peaks_area_y = 603f;
	public static float sixSixSixStats_peaks_area_width = 59f;
	public static float sixSixSixStats_peaks_area_height = 44f;
	public static string sixSixSixStats_peaks_area_value = "";
	public static Rect sixSixSixStats_peaks_area_rect = new Rect(1461f, 603f, 59f, 44f);
	/// <summary>
	/// Shifted copy of the left panel's taunts box: 453 + 1123 = 1576, at the same y of 496.
	/// </summary>
	public static float sixSixSixStats_taunts_area_x = 1576f;
	public static float sixSixSixStats_taunts_area_y = 496f;
	public static float sixSixSixStats_taunts_area_width = 57f;
	public static float sixSixSixStats_taunts_area_height = 44f;
	public static string sixSixSixStats_taunts_area_value = "";
	public static Rect sixSixSixStats_taunts_area_rect = new Rect(1576f, 496f, 57f, 44f);
	public static float sixSixSixStats_skullsUber_area_x = 1499f;
	public static float sixSixSixStats_skullsUber_area_y = 496f;
	public static float sixSixSixStats_skullsUber_area_width = 59f;
	public static float sixSixSixStats_skullsUber_area_height = 44f;
	public static string sixSixSixStats_skullsUber_area_value = "";
	public static Rect sixSixSixStats_skullsUber_area_rect = new Rect(1499f, 496f, 59f, 44f);
	public static float sixSixSixStats_skullsNormal_area_x = 1423f;
	public static float sixSixSixStats_skullsNormal_area_y = 496f;
	public static float sixSixSixStats_skullsNormal_area_width = 55f;
	public static float sixSixSixStats_skullsNormal_area_height = 44f;
	public static string sixSixSixStats_skullsNormal_area_value = "";
	public static Rect sixSixSixStats_skullsNormal_area_rect = new Rect(1423f, 496f, 55f, 44f);
	public static float sixSixSixStats_totalValue_area_x = 1573f;
	public static float sixSixSixStats_totalValue_area_y = 393f;
	public static float sixSixSixStats_totalValue_area_width = 58f;
	public static float sixSixSixStats_totalValue_area_height = 44f;
	public static string sixSixSixStats_totalValue_area_value = "";
	public static Rect sixSixSixStats_totalValue_area_rect = new Rect(1573f, 393f, 58f, 44f);
	/// <summary>
	/// 295 + 1123 = 1418, matching the left panel's totals label.
	/// </summary>
	public static float sixSixSixStats_totalText_area_x = 1418f;
	public static float sixSixSixStats_totalText_area_y = 393f;
	public static float sixSixSixStats_totalText_area_width = 136f;
	public static float sixSixSixStats_totalText_area_height = 44f;
	public static string sixSixSixStats_totalText_area_value = "";
	public static Rect sixSixSixStats_totalText_area_rect = new Rect(1418f, 393f, 136f, 44f);
	public static float sixSixSixStats_zoneName_area_x = 1429f;
	public static float sixSixSixStats_zoneName_area_y = 343f;
	public static float sixSixSixStats_zoneName_area_width = 202f;
	public static float sixSixSixStats_zoneName_area_height = 41f;
	public static string sixSixSixStats_zoneName_area_value = "";
	public static Rect sixSixSixStats_zoneName_area_rect = new Rect(1429f, 343f, 202f, 41f);
	/// <summary>
	/// The timePlayed and fullGame labels reuse the tries and deaths rows (705 and 654) at 297 +
	/// 1123 = 1420. The right panel has no label boxes on rows 552 or 603.
	/// </summary>
	public static float sixSixSixStats_timePlayed_area_x = 1420f;
	public static float sixSixSixStats_timePlayed_area_y = 705f;
	public static float sixSixSixStats_timePlayed_area_width = 113f;
	public static float sixSixSixStats_timePlayed_area_height = 44f;
	public static string sixSixSixStats_timePlayed_area_value = "";
	public static Rect sixSixSixStats_timePlayed_area_rect = new Rect(1420f, 705f, 113f, 44f);
	/// <summary>
	/// Label row at 654, matching the left panel's deaths row.
	/// </summary>
	public static float sixSixSixStats_fullGame_area_x = 1420f;
	public static float sixSixSixStats_fullGame_area_y = 654f;
	public static float sixSixSixStats_fullGame_area_width = 113f;
	public static float sixSixSixStats_fullGame_area_height = 44f;
	public static string sixSixSixStats_fullGame_area_value = "";
	public static Rect sixSixSixStats_fullGame_area_rect = new Rect(1420f, 654f, 113f, 44f);
	/// <summary>
	/// Value boxes at 425 + 1123 = 1548, paired by y with the label at 1420 on the same row.
	/// </summary>
	public static float sixSixSixStats_timePlayedValue_area_x = 1548f;
	public static float sixSixSixStats_timePlayedValue_area_y = 705f;
	public static float sixSixSixStats_timePlayedValue_area_width = 85f;
	public static float sixSixSixStats_timePlayedValue_area_height = 44f;
	public static string sixSixSixStats_timePlayedValue_area_value = "";
	public static Rect sixSixSixStats_timePlayedValue_area_rect = new Rect(1548f, 705f, 85f, 44f);
	/// <summary>
	/// Value box for the fullGame row at y 654.
	/// </summary>
	public static float sixSixSixStats_fullGameValue_area_x = 1548f;
	public static float sixSixSixStats_fullGameValue_area_y = 654f;
	public static float sixSixSixStats_fullGameValue_area_width = 85f;
	public static float sixSixSixStats_fullGameValue_area_height = 44f;
	public static string sixSixSixStats_fullGameValue_area_value = "";
	public static Rect sixSixSixStats_fullGameValue_area_rect = new Rect(1548f, 654f, 85f, 44f);
	
	/// <summary>
	/// Resolves every image field from the Resources folder under the WatchVideosPsd/ prefix.
	/// Elements drawn with GUI.Box need no asset. Call it before the first draw; until then the
	/// texture fields are null.
	/// </summary>
	public static void init ()
	{
		// Repeat calls return here, so the loads happen only on the first call.
		if (inited)
			return;
		// The flag is set before loading, so a later call does not retry an asset that came back
		// null.
		inited = true;
		// Resources.Load returns null when nothing matches the path, so a missing image only
		// leaves its field null; this cast does not throw.
		box = (UnityEngine.Texture)UnityEngine.Resources.Load("WatchVideosPsd/box", typeof(UnityEngine.Texture));
		outro2 = (UnityEngine.Texture)UnityEngine.Resources.Load("WatchVideosPsd/outro2", typeof(UnityEngine.Texture));
		outro1 = (UnityEngine.Texture)UnityEngine.Resources.Load("WatchVideosPsd/outro1", typeof(UnityEngine.Texture));
		intro = (UnityEngine.Texture)UnityEngine.Resources.Load("WatchVideosPsd/intro", typeof(UnityEngine.Texture));
		back = (UnityEngine.Texture)UnityEngine.Resources.Load("WatchVideosPsd/back", typeof(UnityEngine.Texture));
		globalStats_background = (UnityEngine.Texture)UnityEngine.Resources.Load("WatchVideosPsd/globalStats_background", typeof(UnityEngine.Texture));
		controller_keyBackXbox = (UnityEngine.Texture)UnityEngine.Resources.Load("WatchVideosPsd/controller_keyBackXbox", typeof(UnityEngine.Texture));
		controller_keyBackPS = (UnityEngine.Texture)UnityEngine.Resources.Load("WatchVideosPsd/controller_keyBackPS", typeof(UnityEngine.Texture));
		sixSixSixStats_background = (UnityEngine.Texture)UnityEngine.Resources.Load("WatchVideosPsd/sixSixSixStats_background", typeof(UnityEngine.Texture));
	}
	
	/// <summary>
	/// Every single-element method follows this shape. The offsets move the element without
	/// resizing it, and r, g, b and alpha form a tint colour. With the defaults of 0 and 1, the
	/// image is drawn untinted and opaque at its laid-out spot.
	/// </summary>
	public static void draw_box (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		// GUI.color is global IMGUI state. The caller's value is saved here so it can be restored
		// after the draw.
		Color temp_col = GUI.color;
		// GUI.color multiplies the drawn pixels. For example, alpha 0.5 draws the image half
		// transparent, and r = 1, g = 0, b = 0 keeps only its red channel.
		GUI.color = new Color(r, g, b, alpha);
		// Only the position takes the offset. For example, offsetX = 10 and offsetY = -20 draw the
		// panel at (677, 104) with its size still 584 x 828.
		GUI.DrawTexture(new Rect(box_x+offsetX, box_y+offsetY, box_width, box_height), box);
		// Restoring the colour keeps the tint from spreading to later GUI calls in the same OnGUI
		// pass.
		GUI.color = temp_col;
	}
	/// <summary>
	/// Draws the outro2 image at its laid-out position plus any offset.
	/// </summary>
	public static void draw_outro2 (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(outro2_x+offsetX, outro2_y+offsetY, outro2_width, outro2_height), outro2);
		GUI.color = temp_col;
	}
	public static void draw_outro1 (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(outro1_x+offsetX, outro1_y+offsetY, outro1_width, outro1_height), outro1);
		GUI.color = temp_col;
	}
	public static void draw_intro (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(intro_x+offsetX, intro_y+offsetY, intro_width, intro_height), intro);
		GUI.color = temp_col;
	}
	/// <summary>
	/// Draws the back image. Clicks are not handled here; this method only paints it.
	/// </summary>
	public static void draw_back (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(back_x+offsetX, back_y+offsetY, back_width, back_height), back);
		GUI.color = temp_col;
	}
	/// <summary>
	/// Works like the image methods, but GUI.Box draws the current skin's box with title_area_value
	/// as its label. The tint therefore colours both the box and its text.
	/// </summary>
	public static void draw_title_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(title_area_x+offsetX, title_area_y+offsetY, title_area_width, title_area_height), title_area_value);
		GUI.color = temp_col;
	}
	/// <summary>
	/// Draws the whole left panel by forwarding the same offset and tint to each child. Passing one
	/// offset slides the panel as a unit, since every child gets the same shift. IMGUI paints in
	/// call order, so a child called later covers one called earlier.
	/// </summary>
	public static void draw_globalStats (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		// The background must come first; if it moved down the list, it would paint over the boxes
		// already drawn.
		draw_globalStats_background(offsetX, offsetY, alpha, r, g, b);
		draw_globalStats_taunts_area(offsetX, offsetY, alpha, r, g, b);
		draw_globalStats_skullsUber_area(offsetX, offsetY, alpha, r, g, b);
		draw_globalStats_skullsNormal_area(offsetX, offsetY, alpha, r, g, b);
		draw_globalStats_totalValue_area(offsetX, offsetY, alpha, r, g, b);
		draw_globalStats_totalText_area(offsetX, offsetY, alpha, r, g, b);
		draw_globalStats_zoneName_area(offsetX, offsetY, alpha, r, g, b);
		draw_globalStats_tries_area(offsetX, offsetY, alpha, r, g, b);
		draw_globalStats_deaths_area(offsetX, offsetY, alpha, r, g, b);
		draw_globalStats_restarts_area(offsetX, offsetY, alpha, r, g, b);
		draw_globalStats_finishes_area(offsetX, offsetY, alpha, r, g, b);
		draw_globalStats_triesValue_area(offsetX, offsetY, alpha, r, g, b);
		draw_globalStats_deathsValue_area(offsetX, offsetY, alpha, r, g, b);
		draw_globalStats_restartsValue_area(offsetX, offsetY, alpha, r, g, b);
		draw_globalStats_finishesValue_area(offsetX, offsetY, alpha, r, g, b);
	}
	/// <summary>
	/// Draws the panel's background image with the given tint.
	/// </summary>
	public static void draw_globalStats_background (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(globalStats_background_x+offsetX, globalStats_background_y+offsetY, globalStats_background_width, globalStats_background_height), globalStats_background);
		GUI.color = temp_col;
	}
	/// <summary>
	/// Draws a box whose label is globalStats_taunts_area_value, so the caller updates the shown
	/// text by assigning that field.
	/// </summary>
	public static void draw_globalStats_taunts_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(globalStats_taunts_area_x+offsetX, globalStats_taunts_area_y+offsetY, globalStats_taunts_area_width, globalStats_taunts_area_height), globalStats_taunts_area_value);
		GUI.color = temp_col;
	}
	public static void draw_globalStats_skullsUber_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(globalStats_skullsUber_area_x+offsetX, globalStats_skullsUber_area_y+offsetY, globalStats_skullsUber_area_width, globalStats_skullsUber_area_height), globalStats_skullsUber_area_value);
		GUI.color = temp_col;
	}
	public static void draw_globalStats_skullsNormal_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(globalStats_skullsNormal_area_x+offsetX, globalStats_skullsNormal_area_y+offsetY, globalStats_skullsNormal_area_width, globalStats_skullsNormal_area_height), globalStats_skullsNormal_area_value);
		GUI.color = temp_col;
	}
	public static void draw_globalStats_totalValue_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(globalStats_totalValue_area_x+offsetX, globalStats_totalValue_area_y+offsetY, globalStats_totalValue_area_width, globalStats_totalValue_area_height), globalStats_totalValue_area_value);
		GUI.color = temp_col;
	}
	public static void draw_globalStats_totalText_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(globalStats_totalText_area_x+offsetX, globalStats_totalText_area_y+offsetY, globalStats_totalText_area_width, globalStats_totalText_area_height), globalStats_totalText_area_value);
		GUI.color = temp_col;
	}
	public static void draw_globalStats_zoneName_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(globalStats_zoneName_area_x+offsetX, globalStats_zoneName_area_y+offsetY, globalStats_zoneName_area_width, globalStats_zoneName_area_height), globalStats_zoneName_area_value);
		GUI.color = temp_col;
	}
	/// <summary>
	/// Label box for the tries row at y 705, the bottom row of the panel.
	/// </summary>
	public static void draw_globalStats_tries_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(globalStats_tries_area_x+offsetX, globalStats_tries_area_y+offsetY, globalStats_tries_area_width, globalStats_tries_area_height), globalStats_tries_area_value);
		GUI.color = temp_col;
	}
	public static void draw_globalStats_deaths_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(globalStats_deaths_area_x+offsetX, globalStats_deaths_area_y+offsetY, globalStats_deaths_area_width, globalStats_deaths_area_height), globalStats_deaths_area_value);
		GUI.color = temp_col;
	}
	public static void draw_globalStats_restarts_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(globalStats_restarts_area_x+offsetX, globalStats_restarts_area_y+offsetY, globalStats_restarts_area_width, globalStats_restarts_area_height), globalStats_restarts_area_value);
		GUI.color = temp_col;
	}
	public static void draw_globalStats_finishes_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(globalStats_finishes_area_x+offsetX, globalStats_finishes_area_y+offsetY, globalStats_finishes_area_width, globalStats_finishes_area_height), globalStats_finishes_area_value);
		GUI.color = temp_col;
	}
	/// <summary>
	/// Shows globalStats_triesValue_area_value next to the tries label on the same row.
	/// </summary>
	public static void draw_globalStats_triesValue_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(globalStats_triesValue_area_x+offsetX, globalStats_triesValue_area_y+offsetY, globalStats_triesValue_area_width, globalStats_triesValue_area_height), globalStats_triesValue_area_value);
		GUI.color = temp_col;
	}
	public static void draw_globalStats_deathsValue_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(globalStats_deathsValue_area_x+offsetX, globalStats_deathsValue_area_y+offsetY, globalStats_deathsValue_area_width, globalStats_deathsValue_area_height), globalStats_deathsValue_area_value);
		GUI.color = temp_col;
	}
	public static void draw_globalStats_restartsValue_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(globalStats_restartsValue_area_x+offsetX, globalStats_restartsValue_area_y+offsetY, globalStats_restartsValue_area_width, globalStats_restartsValue_area_height), globalStats_restartsValue_area_value);
		GUI.color = temp_col;
	}
	/// <summary>
	/// The last box in the left panel's draw order; it shows the finishes count text.
	/// </summary>
	public static void draw_globalStats_finishesValue_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(globalStats_finishesValue_area_x+offsetX, globalStats_finishesValue_area_y+offsetY, globalStats_finishesValue_area_width, globalStats_finishesValue_area_height), globalStats_finishesValue_area_value);
		GUI.color = temp_col;
	}
	/// <summary>
	/// Draws the bottom strip: first the text box, then both key icons. The Xbox icon is painted
	/// first and the PS icon second, so with default arguments the PS image sits on top where they
	/// overlap.
	/// </summary>
	public static void draw_controller (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		draw_controller_textBack_area(offsetX, offsetY, alpha, r, g, b);
		draw_controller_keyBackXbox(offsetX, offsetY, alpha, r, g, b);
		draw_controller_keyBackPS(offsetX, offsetY, alpha, r, g, b);
	}
	/// <summary>
	/// Shows controller_textBack_area_value in a box to the right of the icons.
	/// </summary>
	public static void draw_controller_textBack_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(controller_textBack_area_x+offsetX, controller_textBack_area_y+offsetY, controller_textBack_area_width, controller_textBack_area_height), controller_textBack_area_value);
		GUI.color = temp_col;
	}
	/// <summary>
	/// Draws the Xbox key image, or a null texture if init was not called or the asset is missing.
	/// </summary>
	public static void draw_controller_keyBackXbox (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(controller_keyBackXbox_x+offsetX, controller_keyBackXbox_y+offsetY, controller_keyBackXbox_width, controller_keyBackXbox_height), controller_keyBackXbox);
		GUI.color = temp_col;
	}
	public static void draw_controller_keyBackPS (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(controller_keyBackPS_x+offsetX, controller_keyBackPS_y+offsetY, controller_keyBackPS_width, controller_keyBackPS_height), controller_keyBackPS);
		GUI.color = temp_col;
	}
	/// <summary>
	/// The right-panel counterpart of draw_globalStats. The background is drawn first, then every
	/// box of the panel with the same offset and tint.
	/// </summary>
	public static void draw_sixSixSixStats (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		// Must stay first for the same reason as in the left panel: later calls draw over earlier
		// ones.
		draw_sixSixSixStats_background(offsetX, offsetY, alpha, r, g, b);
		draw_sixSixSixStats_presents_area(offsetX, offsetY, alpha, r, g, b);
		draw_sixSixSixStats_peaks_area(offsetX, offsetY, alpha, r, g, b);
		draw_sixSixSixStats_taunts_area(offsetX, offsetY, alpha, r, g, b);
		draw_sixSixSixStats_skullsUber_area(offsetX, offsetY, alpha, r, g, b);
		draw_sixSixSixStats_skullsNormal_area(offsetX, offsetY, alpha, r, g, b);
		draw_sixSixSixStats_totalValue_area(offsetX, offsetY, alpha, r, g, b);
		draw_sixSixSixStats_totalText_area(offsetX, offsetY, alpha, r, g, b);
		draw_sixSixSixStats_zoneName_area(offsetX, offsetY, alpha, r, g, b);
		draw_sixSixSixStats_timePlayed_area(offsetX, offsetY, alpha, r, g, b);
		draw_sixSixSixStats_fullGame_area(offsetX, offsetY, alpha, r, g, b);
		draw_sixSixSixStats_timePlayedValue_area(offsetX, offsetY, alpha, r, g, b);
		draw_sixSixSixStats_fullGameValue_area(offsetX, offsetY, alpha, r, g, b);
	}
	/// <summary>
	/// Draws the right panel's background image.
	/// </summary>
	public static void draw_sixSixSixStats_background (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(sixSixSixStats_background_x+offsetX, sixSixSixStats_background_y+offsetY, sixSixSixStats_background_width, sixSixSixStats_background_height), sixSixSixStats_background);
		GUI.color = temp_col;
	}
	/// <summary>
	/// Shows sixSixSixStats_presents_area_value in the right column of row 603.
	/// </summary>
	public static void draw_sixSixSixStats_presents_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(sixSixSixStats_presents_area_x+offsetX, sixSixSixStats_presents_area_y+offsetY, sixSixSixStats_presents_area_width, sixSixSixStats_presents_area_height), sixSixSixStats_presents_area_value);
		GUI.color = temp_col;
	}
	public static void draw_sixSixSixStats_peaks_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(sixSixSixStats_peaks_area_x+offsetX, sixSixSixStats_peaks_area_y+offsetY, sixSixSixStats_peaks_area_width, sixSixSixStats_peaks_area_height), sixSixSixStats_peaks_area_value);
		GUI.color = temp_col;
	}
	public static void draw_sixSixSixStats_taunts_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(sixSixSixStats_taunts_area_x+offsetX, sixSixSixStats_taunts_area_y+offsetY, sixSixSixStats_taunts_area_width, sixSixSixStats_taunts_area_height), sixSixSixStats_taunts_area_value);
		GUI.color = temp_col;
	}
	public static void draw_sixSixSixStats_skullsUber_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(sixSixSixStats_skullsUber_area_x+offsetX, sixSixSixStats_skullsUber_area_y+offsetY, sixSixSixStats_skullsUber_area_width, sixSixSixStats_skullsUber_area_height), sixSixSixStats_skullsUber_area_value);
		GUI.color = temp_col;
	}
	public static void draw_sixSixSixStats_skullsNormal_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(sixSixSixStats_skullsNormal_area_x+offsetX, sixSixSixStats_skullsNormal_area_y+offsetY, sixSixSixStats_skullsNormal_area_width, sixSixSixStats_skullsNormal_area_height), sixSixSixStats_skullsNormal_area_value);
		GUI.color = temp_col;
	}
	public static void draw_sixSixSixStats_totalValue_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(sixSixSixStats_totalValue_area_x+offsetX, sixSixSixStats_totalValue_area_y+offsetY, sixSixSixStats_totalValue_area_width, sixSixSixStats_totalValue_area_height), sixSixSixStats_totalValue_area_value);
		GUI.color = temp_col;
	}
	public static void draw_sixSixSixStats_totalText_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(sixSixSixStats_totalText_area_x+offsetX, sixSixSixStats_totalText_area_y+offsetY, sixSixSixStats_totalText_area_width, sixSixSixStats_totalText_area_height), sixSixSixStats_totalText_area_value);
		GUI.color = temp_col;
	}
	/// <summary>
	/// Draws the right panel's top row box with the text in sixSixSixStats_zoneName_area_value.
	/// </summary>
	public static void draw_sixSixSixStats_zoneName_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(sixSixSixStats_zoneName_area_x+offsetX, sixSixSixStats_zoneName_area_y+offsetY, sixSixSixStats_zoneName_area_width, sixSixSixStats_zoneName_area_height), sixSixSixStats_zoneName_area_value);
		GUI.color = temp_col;
	}
	/// <summary>
	/// Label box for the time-played row at y 705.
	/// </summary>
	public static void draw_sixSixSixStats_timePlayed_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(sixSixSixStats_timePlayed_area_x+offsetX, sixSixSixStats_timePlayed_area_y+offsetY, sixSixSixStats_timePlayed_area_width, sixSixSixStats_timePlayed_area_height), sixSixSixStats_timePlayed_area_value);
		GUI.color = temp_col;
	}
	public static void draw_sixSixSixStats_fullGame_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(sixSixSixStats_fullGame_area_x+offsetX, sixSixSixStats_fullGame_area_y+offsetY, sixSixSixStats_fullGame_area_width, sixSixSixStats_fullGame_area_height), sixSixSixStats_fullGame_area_value);
		GUI.color = temp_col;
	}
	/// <summary>
	/// Value box paired with the time-played label.
	/// </summary>
	public static void draw_sixSixSixStats_timePlayedValue_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(sixSixSixStats_timePlayedValue_area_x+offsetX, sixSixSixStats_timePlayedValue_area_y+offsetY, sixSixSixStats_timePlayedValue_area_width, sixSixSixStats_timePlayedValue_area_height), sixSixSixStats_timePlayedValue_area_value);
		GUI.color = temp_col;
	}
	/// <summary>
	/// Final box of the right panel; it shows sixSixSixStats_fullGameValue_area_value.
	/// </summary>
	public static void draw_sixSixSixStats_fullGameValue_area (float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
	{
		Color temp_col = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(sixSixSixStats_fullGameValue_area_x+offsetX, sixSixSixStats_fullGameValue_area_y+offsetY, sixSixSixStats_fullGameValue_area_width, sixSixSixStats_fullGameValue_area_height), sixSixSixStats_fullGameValue_area_value);
		GUI.color = temp_col;
	}
	/// <summary>
	/// Paints every element once at its laid-out position, untinted and opaque, in back-to-front
	/// order. It calls each child method directly rather than the group methods. A box added to a
	/// group method must therefore also be added here, or it will be missing from the full-screen
	/// draw.
	/// </summary>
	public static void draw_document ()
	{
		// The central panel goes first, so the four images and the title box drawn next appear on
		// top of it.
		draw_box(0, 0, 1, 1, 1, 1);
		// Outro2 is drawn before outro1, so where the two images share a band, outro1 ends up on
		// top.
		draw_outro2(0, 0, 1, 1, 1, 1);
		draw_outro1(0, 0, 1, 1, 1, 1);
		draw_intro(0, 0, 1, 1, 1, 1);
		draw_back(0, 0, 1, 1, 1, 1);
		draw_title_area(0, 0, 1, 1, 1, 1);
		// Left panel: the background comes first, then its boxes in the same order
		// draw_globalStats uses.
		draw_globalStats_background(0, 0, 1, 1, 1, 1);
		draw_globalStats_taunts_area(0, 0, 1, 1, 1, 1);
		draw_globalStats_skullsUber_area(0, 0, 1, 1, 1, 1);
		draw_globalStats_skullsNormal_area(0, 0, 1, 1, 1, 1);
		draw_globalStats_totalValue_area(0, 0, 1, 1, 1, 1);
		draw_globalStats_totalText_area(0, 0, 1, 1, 1, 1);
		draw_globalStats_zoneName_area(0, 0, 1, 1, 1, 1);
		draw_globalStats_tries_area(0, 0, 1, 1, 1, 1);
		draw_globalStats_deaths_area(0, 0, 1, 1, 1, 1);
		draw_globalStats_restarts_area(0, 0, 1, 1, 1, 1);
		draw_globalStats_finishes_area(0, 0, 1, 1, 1, 1);
		draw_globalStats_triesValue_area(0, 0, 1, 1, 1, 1);
		draw_globalStats_deathsValue_area(0, 0, 1, 1, 1, 1);
		draw_globalStats_restartsValue_area(0, 0, 1, 1, 1, 1);
		draw_globalStats_finishesValue_area(0, 0, 1, 1, 1, 1);
		// Same three calls, in the same order, as draw_controller.
		draw_controller_textBack_area(0, 0, 1, 1, 1, 1);
		draw_controller_keyBackXbox(0, 0, 1, 1, 1, 1);
		draw_controller_keyBackPS(0, 0, 1, 1, 1, 1);
		// Right panel: the background comes first, then its boxes in the same order
		// draw_sixSixSixStats uses.
		draw_sixSixSixStats_background(0, 0, 1, 1, 1, 1);
		draw_sixSixSixStats_presents_area(0, 0, 1, 1, 1, 1);
		draw_sixSixSixStats_peaks_area(0, 0, 1, 1, 1, 1);
		draw_sixSixSixStats_taunts_area(0, 0, 1, 1, 1, 1);
		draw_sixSixSixStats_skullsUber_area(0, 0, 1, 1, 1, 1);
		draw_sixSixSixStats_skullsNormal_area(0, 0, 1, 1, 1, 1);
		draw_sixSixSixStats_totalValue_area(0, 0, 1, 1, 1, 1);
		draw_sixSixSixStats_totalText_area(0, 0, 1, 1, 1, 1);
		draw_sixSixSixStats_zoneName_area(0, 0, 1, 1, 1, 1);
		draw_sixSixSixStats_timePlayed_area(0, 0, 1, 1, 1, 1);
		draw_sixSixSixStats_fullGame_area(0, 0, 1, 1, 1, 1);
		draw_sixSixSixStats_timePlayedValue_area(0, 0, 1, 1, 1, 1);
		// Last call of the frame's draw; nothing in this class draws after it.
		draw_sixSixSixStats_fullGameValue_area(0, 0, 1, 1, 1, 1);
	}
}
