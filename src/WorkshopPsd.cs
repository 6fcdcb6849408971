/*
 * Holds the fixed layout and textures of a workshop menu screen and draws it with Unity's
 * immediate-mode GUI. init loads the textures once from Resources into static fields; after that,
 * each draw_ method paints one element at its stored position, shifted by an offset and tinted by
 * an RGBA colour. Each button_ method paints its element on Repaint and reports a left click
 * inside its rectangle on MouseDown. draw_levelItem and draw_document call several element drawers
 * in paint order, so later elements cover earlier ones. All state is static and shared by every
 * caller, and button_ methods must be called in the same order on every GUI event pass for control
 * IDs and click handling to line up.
 */
using System;
using UnityEngine;

/// <summary>
/// Every member is static, so there is one layout per process: changing a position field here moves
/// that element for every caller at once, and no instance is ever needed.
/// </summary>
public class WorkshopPsd {

	 /* Variables */
	static bool inited = false;
	/// <summary>
	/// Each element keeps four loose floats (_x, _y, _width, _height), a _rect built from the same
	/// numbers, and usually a Texture. The draw_ methods read the four floats, while the button_
	/// hit tests read _rect, so a position change must go into both or the click area drifts away
	/// from the drawn image.
	/// </summary>
	public static float darkBackground_x = 0;
	public static float darkBackground_y = 0;
	public static float darkBackground_width = 1920;
	public static float darkBackground_height = 1080;
	public static string darkBackground_value = "";
	/// <summary>
	/// Spans the whole 1920 by 1080 layout from the origin, which sets the coordinate space every
	/// other rectangle here is measured in.
	/// </summary>
	public static Rect darkBackground_rect = new Rect( 0, 0, 1920, 1080 );
	/// <summary>
	/// Stays null until init runs, because static Texture fields have no initializer; drawing
	/// before init therefore passes a null texture.
	/// </summary>
	public static Texture darkBackground;
	/// <summary>
	/// Panel drawn right after the dark background; its rectangle covers 37..1381 horizontally and
	/// 73..1041 vertically, and most other elements sit inside it.
	/// </summary>
	public static float box_x = 37;
	public static float box_y = 73;
	public static float box_width = 1344;
	public static float box_height = 968;
	public static string box_value = "";
	public static Rect box_rect = new Rect( 37, 73, 1344, 968 );
	public static Texture box;
	/// <summary>
	/// Elements whose names end in _area have no Texture field; their drawers paint an empty
	/// GUI.Box with the current skin instead.
	/// </summary>
	public static float whenEmpty_area_x = 899;
	public static float whenEmpty_area_y = 432;
	public static float whenEmpty_area_width = 373;
	public static float whenEmpty_area_height = 220;
	public static string whenEmpty_area_value = "";
	public static Rect whenEmpty_area_rect = new Rect( 899, 432, 373, 220 );
	/// <summary>
	/// Play is the rightmost of the three bottom buttons, all at y 846 with size 284 by 141.
	/// </summary>
	public static float buttonPlay_x = 1026;
	public static float buttonPlay_y = 846;
	public static float buttonPlay_width = 284;
	public static float buttonPlay_height = 141;
	public static string buttonPlay_value = "";
	/// <summary>
	/// Read only by button_buttonPlay for its hit test; draw_buttonPlay uses the four floats above
	/// instead.
	/// </summary>
	public static Rect buttonPlay_rect = new Rect( 1026, 846, 284, 141 );
	public static Texture buttonPlay;
	/// <summary>
	/// Sits directly left of Play: 741 + 284 = 1025, one pixel short of Play's x of 1026, so the
	/// two click areas do not overlap.
	/// </summary>
	public static float buttonOpenInWorkshop_x = 741;
	public static float buttonOpenInWorkshop_y = 846;
	public static float buttonOpenInWorkshop_width = 284;
	public static float buttonOpenInWorkshop_height = 141;
	public static string buttonOpenInWorkshop_value = "";
	public static Rect buttonOpenInWorkshop_rect = new Rect( 741, 846, 284, 141 );
	public static Texture buttonOpenInWorkshop;
	/// <summary>
	/// Bottom-left button, on the same row (y 846) and with the same size as Play and
	/// OpenInWorkshop.
	/// </summary>
	public static float buttonBack_x = 100;
	public static float buttonBack_y = 846;
	public static float buttonBack_width = 284;
	public static float buttonBack_height = 141;
	public static string buttonBack_value = "";
	public static Rect buttonBack_rect = new Rect( 100, 846, 284, 141 );
	public static Texture buttonBack;
	/// <summary>
	/// First of the top tab-like buttons at y 93; buttonYourLevels starts at 100 + 284 = 384, so
	/// the two touch edge to edge.
	/// </summary>
	public static float buttonLevels_x = 100;
	public static float buttonLevels_y = 93;
	public static float buttonLevels_width = 284;
	public static float buttonLevels_height = 141;
	public static string buttonLevels_value = "";
	public static Rect buttonLevels_rect = new Rect( 100, 93, 284, 141 );
	public static Texture buttonLevels;
	/// <summary>
	/// Its rectangle runs from x 384 to 668, right after buttonLevels.
	/// </summary>
	public static float buttonYourLevels_x = 384;
	public static float buttonYourLevels_y = 93;
	public static float buttonYourLevels_width = 284;
	public static float buttonYourLevels_height = 141;
	public static string buttonYourLevels_value = "";
	public static Rect buttonYourLevels_rect = new Rect( 384, 93, 284, 141 );
	public static Texture buttonYourLevels;
	/// <summary>
	/// Top-right button on the same row as buttonLevels and buttonYourLevels, starting at x 1032.
	/// </summary>
	public static float buttonYourWorkshop_x = 1032;
	public static float buttonYourWorkshop_y = 93;
	public static float buttonYourWorkshop_width = 284;
	public static float buttonYourWorkshop_height = 141;
	public static string buttonYourWorkshop_value = "";
	public static Rect buttonYourWorkshop_rect = new Rect( 1032, 93, 284, 141 );
	public static Texture buttonYourWorkshop;
	/// <summary>
	/// Has exactly the same rectangle as buttonCreateFirstLevel (302, 487, 284, 141), so if both
	/// buttons are called in one pass the first one called takes the click.
	/// </summary>
	public static float buttonSubscribeNoLevels_x = 302;
	public static float buttonSubscribeNoLevels_y = 487;
	public static float buttonSubscribeNoLevels_width = 284;
	public static float buttonSubscribeNoLevels_height = 141;
	public static string buttonSubscribeNoLevels_value = "";
	public static Rect buttonSubscribeNoLevels_rect = new Rect( 302, 487, 284, 141 );
	public static Texture buttonSubscribeNoLevels;
	/// <summary>
	/// Has exactly the same rectangle as buttonCreateLevel (302, 720, 284, 141); the same
	/// first-caller-wins rule applies.
	/// </summary>
	public static float buttonSubscribe_x = 302;
	public static float buttonSubscribe_y = 720;
	public static float buttonSubscribe_width = 284;
	public static float buttonSubscribe_height = 141;
	public static string buttonSubscribe_value = "";
	public static Rect buttonSubscribe_rect = new Rect( 302, 720, 284, 141 );
	public static Texture buttonSubscribe;
	public static float buttonCreateFirstLevel_x = 302;
	public static float buttonCreateFirstLevel_y = 487;
	public static float buttonCreateFirstLevel_width = 284;
	public static float buttonCreateFirstLevel_height = 141;
	public static string buttonCreateFirstLevel_value = "";
	public static Rect buttonCreateFirstLevel_rect = new Rect( 302, 487, 284, 141 );
	public static Texture buttonCreateFirstLevel;
	public static float buttonCreateLevel_x = 302;
	public static float buttonCreateLevel_y = 720;
	public static float buttonCreateLevel_width = 284;
	public static float buttonCreateLevel_height = 141;
	public static string buttonCreateLevel_value = "";
	public static Rect buttonCreateLevel_rect = new Rect( 302, 720, 284, 141 );
	public static Texture buttonCreateLevel;
	/// <summary>
	/// Box-only area whose rectangle starts 9 pixels right of and 14 pixels below the first level
	/// row at (77, 234).
	/// </summary>
	public static float levelScroller_area_x = 86;
	public static float levelScroller_area_y = 248;
	public static float levelScroller_area_width = 750;
	public static float levelScroller_area_height = 504;
	public static string levelScroller_area_value = "";
	public static Rect levelScroller_area_rect = new Rect( 86, 248, 750, 504 );
	/// <summary>
	/// Bounds of a whole level row; the rectangle equals levelItem_bar's, and button_levelItem
	/// hit-tests against it, so it encloses the thumbs, delete and duplicate rectangles.
	/// </summary>
	public static float levelItem_x = 77;
	public static float levelItem_y = 234;
	public static float levelItem_width = 773;
	public static float levelItem_height = 87;
	public static string levelItem_value = "";
	public static Rect levelItem_rect = new Rect( 77, 234, 773, 87 );
	/// <summary>
	/// Row background; same rectangle as the row itself, height 87, so shifting a copy down by
	/// offsetY 87 places it flush under the first.
	/// </summary>
	public static float levelItem_bar_x = 77;
	public static float levelItem_bar_y = 234;
	public static float levelItem_bar_width = 773;
	public static float levelItem_bar_height = 87;
	public static string levelItem_bar_value = "";
	public static Rect levelItem_bar_rect = new Rect( 77, 234, 773, 87 );
	public static Texture levelItem_bar;
	/// <summary>
	/// Same rectangle as levelItem_bar, so when both are drawn the highlight covers the bar
	/// completely.
	/// </summary>
	public static float levelItem_barHighlight_x = 77;
	public static float levelItem_barHighlight_y = 234;
	public static float levelItem_barHighlight_width = 773;
	public static float levelItem_barHighlight_height = 87;
	public static string levelItem_barHighlight_value = "";
	public static Rect levelItem_barHighlight_rect = new Rect( 77, 234, 773, 87 );
	public static Texture levelItem_barHighlight;
	/// <summary>
	/// Inset inside the row: 98 - 77 = 21 pixels from the left and 248 - 234 = 14 pixels from the
	/// top, 587 by 60.
	/// </summary>
	public static float levelItem_item_area_x = 98;
	public static float levelItem_item_area_y = 248;
	public static float levelItem_item_area_width = 587;
	public static float levelItem_item_area_height = 60;
	public static string levelItem_item_area_value = "";
	public static Rect levelItem_item_area_rect = new Rect( 98, 248, 587, 60 );
	/// <summary>
	/// Runs from x 98 to 445, which is where levelItem_DSotMBackrgound begins.
	/// </summary>
	public static float levelItem_name_area_x = 98;
	public static float levelItem_name_area_y = 254;
	public static float levelItem_name_area_width = 347;
	public static float levelItem_name_area_height = 46;
	public static string levelItem_name_area_value = "";
	public static Rect levelItem_name_area_rect = new Rect( 98, 254, 347, 46 );
	/// <summary>
	/// Spans x 540..673 behind the five rating textures, which run from 549 to 664.
	/// </summary>
	public static float levelItem_ratingBackground_x = 540;
	public static float levelItem_ratingBackground_y = 253;
	public static float levelItem_ratingBackground_width = 133;
	public static float levelItem_ratingBackground_height = 49;
	public static string levelItem_ratingBackground_value = "";
	public static Rect levelItem_ratingBackground_rect = new Rect( 540, 253, 133, 49 );
	public static Texture levelItem_ratingBackground;
	/// <summary>
	/// Identical rectangle to levelItem_ratingBackground, so only the one drawn later is visible
	/// where both are drawn.
	/// </summary>
	public static float levelItem_uploadBackground_x = 540;
	public static float levelItem_uploadBackground_y = 253;
	public static float levelItem_uploadBackground_width = 133;
	public static float levelItem_uploadBackground_height = 49;
	public static string levelItem_uploadBackground_value = "";
	public static Rect levelItem_uploadBackground_rect = new Rect( 540, 253, 133, 49 );
	public static Texture levelItem_uploadBackground;
	/// <summary>
	/// The five rating textures step by their width of 23: rating1 at 549, then 572, 595, 618, and
	/// rating5 at 549 + 4 * 23 = 641.
	/// </summary>
	public static float levelItem_rating5_x = 641;
	public static float levelItem_rating5_y = 264;
	public static float levelItem_rating5_width = 23;
	public static float levelItem_rating5_height = 26;
	public static string levelItem_rating5_value = "";
	public static Rect levelItem_rating5_rect = new Rect( 641, 264, 23, 26 );
	public static Texture levelItem_rating5;
	public static float levelItem_rating4_x = 618;
	public static float levelItem_rating4_y = 264;
	public static float levelItem_rating4_width = 23;
	public static float levelItem_rating4_height = 26;
	public static string levelItem_rating4_value = "";
	public static Rect levelItem_rating4_rect = new Rect( 618, 264, 23, 26 );
	public static Texture levelItem_rating4;
	public static float levelItem_rating3_x = 595;
	public static float levelItem_rating3_y = 264;
	public static float levelItem_rating3_width = 23;
	public static float levelItem_rating3_height = 26;
	public static string levelItem_rating3_value = "";
	public static Rect levelItem_rating3_rect = new Rect( 595, 264, 23, 26 );
	public static Texture levelItem_rating3;
	public static float levelItem_rating2_x = 572;
	public static float levelItem_rating2_y = 264;
	public static float levelItem_rating2_width = 23;
	public static float levelItem_rating2_height = 26;
	public static string levelItem_rating2_value = "";
	public static Rect levelItem_rating2_rect = new Rect( 572, 264, 23, 26 );
	public static Texture levelItem_rating2;
	public static float levelItem_rating1_x = 549;
	public static float levelItem_rating1_y = 264;
	public static float levelItem_rating1_width = 23;
	public static float levelItem_rating1_height = 26;
	public static string levelItem_rating1_value = "";
	public static Rect levelItem_rating1_rect = new Rect( 549, 264, 23, 26 );
	public static Texture levelItem_rating1;
	/// <summary>
	/// ThumbsUp spans x 696..727 at y 263; thumbsDown further right is at 743 and sits 2 pixels
	/// lower at y 265.
	/// </summary>
	public static float levelItem_thumbsUp_x = 696;
	public static float levelItem_thumbsUp_y = 263;
	public static float levelItem_thumbsUp_width = 31;
	public static float levelItem_thumbsUp_height = 29;
	public static string levelItem_thumbsUp_value = "";
	public static Rect levelItem_thumbsUp_rect = new Rect( 696, 263, 31, 29 );
	public static Texture levelItem_thumbsUp;
	public static float levelItem_thumbsDown_x = 743;
	public static float levelItem_thumbsDown_y = 265;
	public static float levelItem_thumbsDown_width = 31;
	public static float levelItem_thumbsDown_height = 29;
	public static string levelItem_thumbsDown_value = "";
	public static Rect levelItem_thumbsDown_rect = new Rect( 743, 265, 31, 29 );
	public static Texture levelItem_thumbsDown;
	/// <summary>
	/// Selected variants reuse the exact rectangles of thumbsUp and thumbsDown, so drawing both
	/// states paints one over the other.
	/// </summary>
	public static float levelItem_thumbsUpSelected_x = 696;
	public static float levelItem_thumbsUpSelected_y = 263;
	public static float levelItem_thumbsUpSelected_width = 31;
	public static float levelItem_thumbsUpSelected_height = 29;
	public static string levelItem_thumbsUpSelected_value = "";
	public static Rect levelItem_thumbsUpSelected_rect = new Rect( 696, 263, 31, 29 );
	public static Texture levelItem_thumbsUpSelected;
	public static float levelItem_thumbsDownSelected_x = 743;
	public static float levelItem_thumbsDownSelected_y = 265;
	public static float levelItem_thumbsDownSelected_width = 31;
	public static float levelItem_thumbsDownSelected_height = 29;
	public static string levelItem_thumbsDownSelected_value = "";
	public static Rect levelItem_thumbsDownSelected_rect = new Rect( 743, 265, 31, 29 );
	public static Texture levelItem_thumbsDownSelected;
	/// <summary>
	/// Rightmost control of the row: 790 + 27 = 817, still inside the row, which ends at 77 + 773 =
	/// 850.
	/// </summary>
	public static float levelItem_delete_x = 790;
	public static float levelItem_delete_y = 263;
	public static float levelItem_delete_width = 27;
	public static float levelItem_delete_height = 29;
	public static string levelItem_delete_value = "";
	public static Rect levelItem_delete_rect = new Rect( 790, 263, 27, 29 );
	public static Texture levelItem_delete;
	/// <summary>
	/// Its x range 741..774 overlaps thumbsDown's 743..774, so a click at, say, (750, 275) hits
	/// both; whichever button_ method is called first in the pass takes it.
	/// </summary>
	public static float levelItem_duplicate_x = 741;
	public static float levelItem_duplicate_y = 261;
	public static float levelItem_duplicate_width = 33;
	public static float levelItem_duplicate_height = 32;
	public static string levelItem_duplicate_value = "";
	public static Rect levelItem_duplicate_rect = new Rect( 741, 261, 33, 32 );
	public static Texture levelItem_duplicate;
	/// <summary>
	/// Spans x 445..543 and y 242..313, so it starts where the name area ends and overlaps the
	/// rating background by 3 pixels.
	/// </summary>
	public static float levelItem_DSotMBackrgound_x = 445;
	public static float levelItem_DSotMBackrgound_y = 242;
	public static float levelItem_DSotMBackrgound_width = 98;
	public static float levelItem_DSotMBackrgound_height = 71;
	public static string levelItem_DSotMBackrgound_value = "";
	public static Rect levelItem_DSotMBackrgound_rect = new Rect( 445, 242, 98, 71 );
	public static Texture levelItem_DSotMBackrgound;
	/// <summary>
	/// Sits right of the avatar: the avatar ends at 848 + 71 = 919 and this area starts at 932.
	/// </summary>
	public static float designerName_area_x = 932;
	public static float designerName_area_y = 771;
	public static float designerName_area_width = 376;
	public static float designerName_area_height = 46;
	public static string designerName_area_value = "";
	public static Rect designerName_area_rect = new Rect( 932, 771, 376, 46 );
	/// <summary>
	/// Starts 3 pixels below the level-name area, which ends at 545 + 46 = 591.
	/// </summary>
	public static float levelDescription_area_x = 844;
	public static float levelDescription_area_y = 594;
	public static float levelDescription_area_width = 464;
	public static float levelDescription_area_height = 148;
	public static string levelDescription_area_value = "";
	public static Rect levelDescription_area_rect = new Rect( 844, 594, 464, 148 );
	public static float levelName_area_x = 844;
	public static float levelName_area_y = 545;
	public static float levelName_area_width = 464;
	public static float levelName_area_height = 46;
	public static string levelName_area_value = "";
	public static Rect levelName_area_rect = new Rect( 844, 545, 464, 46 );
	/// <summary>
	/// Square 71 by 71, vertically spanning 759..830, which encloses the designer-name area's
	/// 771..817.
	/// </summary>
	public static float designerAvatar_x = 848;
	public static float designerAvatar_y = 759;
	public static float designerAvatar_width = 71;
	public static float designerAvatar_height = 71;
	public static string designerAvatar_value = "";
	public static Rect designerAvatar_rect = new Rect( 848, 759, 71, 71 );
	public static Texture designerAvatar;
	/// <summary>
	/// Wide strip between the top buttons (ending at 93 + 141 = 234) and the level rows; it starts
	/// at y 151, so it overlaps the lower part of those buttons.
	/// </summary>
	public static float levelsDirPath_area_x = 100;
	public static float levelsDirPath_area_y = 151;
	public static float levelsDirPath_area_width = 1216;
	public static float levelsDirPath_area_height = 70;
	public static string levelsDirPath_area_value = "";
	public static Rect levelsDirPath_area_rect = new Rect( 100, 151, 1216, 70 );
	/// <summary>
	/// Ends at 252 + 290 = 542, 3 pixels above the level-name area at 545, in the same 464-wide
	/// column as name and description.
	/// </summary>
	public static float levelImage_x = 844;
	public static float levelImage_y = 252;
	public static float levelImage_width = 464;
	public static float levelImage_height = 290;
	public static string levelImage_value = "";
	public static Rect levelImage_rect = new Rect( 844, 252, 464, 290 );
	public static Texture levelImage;
	/// <summary>
	/// Lies outside the main box, which ends at x 1381, and runs from 1368 to 1888 on the right
	/// side of the layout.
	/// </summary>
	public static float leaderboard_x = 1368;
	public static float leaderboard_y = 179;
	public static float leaderboard_width = 520;
	public static float leaderboard_height = 756;
	public static string leaderboard_value = "";
	public static Rect leaderboard_rect = new Rect( 1368, 179, 520, 756 );
	public static Texture leaderboard;


	/// <summary>
	/// Must run before any draw_ or button_ method shows a texture; repeated calls are cheap
	/// because of the guard.
	/// </summary>
	public static void init()
	{
		if (inited) return;
		// Set before the loads rather than after, so a failure partway through still keeps later
		// calls from retrying.
		inited = true;
        // Paths are relative to a Resources folder and match the field names; Resources.Load
        // returns null when no asset exists at that path, leaving the field null.
        darkBackground = Resources.Load<Texture>("WorkshopPsd/darkBackground");
        box = Resources.Load<Texture>("WorkshopPsd/box");
        buttonPlay = Resources.Load<Texture>("WorkshopPsd/buttonPlay");
        buttonOpenInWorkshop = Resources.Load<Texture>("WorkshopPsd/buttonOpenInWorkshop");
        buttonBack = Resources.Load<Texture>("WorkshopPsd/buttonBack");
        buttonLevels = Resources.Load<Texture>("WorkshopPsd/buttonLevels");
        buttonYourLevels = Resources.Load<Texture>("WorkshopPsd/buttonYourLevels");
        buttonYourWorkshop = Resources.Load<Texture>("WorkshopPsd/buttonYourWorkshop");
        buttonSubscribeNoLevels = Resources.Load<Texture>("WorkshopPsd/buttonSubscribeNoLevels");
        buttonSubscribe = Resources.Load<Texture>("WorkshopPsd/buttonSubscribe");
        buttonCreateFirstLevel = Resources.Load<Texture>("WorkshopPsd/buttonCreateFirstLevel");
        buttonCreateLevel = Resources.Load<Texture>("WorkshopPsd/buttonCreateLevel");
        levelItem_bar = Resources.Load<Texture>("WorkshopPsd/levelItem_bar");
        levelItem_barHighlight = Resources.Load<Texture>("WorkshopPsd/levelItem_barHighlight");
        levelItem_ratingBackground = Resources.Load<Texture>("WorkshopPsd/levelItem_ratingBackground");
        levelItem_uploadBackground = Resources.Load<Texture>("WorkshopPsd/levelItem_uploadBackground");
        levelItem_rating5 = Resources.Load<Texture>("WorkshopPsd/levelItem_rating5");
        levelItem_rating4 = Resources.Load<Texture>("WorkshopPsd/levelItem_rating4");
        levelItem_rating3 = Resources.Load<Texture>("WorkshopPsd/levelItem_rating3");
        levelItem_rating2 = Resources.Load<Texture>("WorkshopPsd/levelItem_rating2");
        levelItem_rating1 = Resources.Load<Texture>("WorkshopPsd/levelItem_rating1");
        levelItem_thumbsUp = Resources.Load<Texture>("WorkshopPsd/levelItem_thumbsUp");
        levelItem_thumbsDown = Resources.Load<Texture>("WorkshopPsd/levelItem_thumbsDown");
        levelItem_thumbsUpSelected = Resources.Load<Texture>("WorkshopPsd/levelItem_thumbsUpSelected");
        levelItem_thumbsDownSelected = Resources.Load<Texture>("WorkshopPsd/levelItem_thumbsDownSelected");
        levelItem_delete = Resources.Load<Texture>("WorkshopPsd/levelItem_delete");
        levelItem_duplicate = Resources.Load<Texture>("WorkshopPsd/levelItem_duplicate");
        levelItem_DSotMBackrgound = Resources.Load<Texture>("WorkshopPsd/levelItem_DSotMBackrgound");
        designerAvatar = Resources.Load<Texture>("WorkshopPsd/designerAvatar");
        levelImage = Resources.Load<Texture>("WorkshopPsd/levelImage");
        leaderboard = Resources.Load<Texture>("WorkshopPsd/leaderboard");
	}
	/// <summary>
	/// Every texture drawer follows this pattern: offset shifts position only, width and height
	/// stay fixed, and r, g, b and alpha tint the texture for this one draw.
	/// </summary>
	public static void draw_darkBackground( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		// GUI.color is a global tint applied to all following IMGUI drawing, so it is saved before
		// being overwritten.
		Color bak = GUI.color;
		// Defaults give Color(1, 1, 1, 1), which leaves the texture unchanged; alpha 0.5 with r,
		// g, b at 1 would draw it half transparent without altering its colours.
		GUI.color = new Color(r, g, b, alpha);
		// For example offsetX 10 and offsetY 20 draw the background at (10, 20) while keeping its
		// 1920 by 1080 size.
		GUI.DrawTexture( new Rect( darkBackground_x + offsetX, darkBackground_y + offsetY, darkBackground_width, darkBackground_height ), darkBackground );
		// Restoring the saved colour keeps this call's tint from leaking into controls drawn after
		// it.
		GUI.color = bak;
	}
	/// <summary>
	/// Called after draw_darkBackground in draw_document, so the box paints over the background.
	/// </summary>
	public static void draw_box( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( box_x + offsetX, box_y + offsetY, box_width, box_height ), box );
		GUI.color = bak;
	}
	/// <summary>
	/// GUI.Box with empty text draws only the skin's box frame, tinted by the colour set just
	/// above.
	/// </summary>
	public static void draw_whenEmpty_area( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box( new Rect( whenEmpty_area_x + offsetX, whenEmpty_area_y + offsetY, whenEmpty_area_width, whenEmpty_area_height ), "" );
		GUI.color = bak;
	}
	/// <summary>
	/// Used on its own by draw_document and from button_buttonPlay on Repaint passes.
	/// </summary>
	public static void draw_buttonPlay( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( buttonPlay_x + offsetX, buttonPlay_y + offsetY, buttonPlay_width, buttonPlay_height ), buttonPlay );
		GUI.color = bak;
	}
	/// <summary>
	/// Returns true only on the MouseDown pass where a left click lands inside the offset
	/// rectangle; on Repaint it draws and returns false, and any other event type does nothing. The
	/// alpha and colour arguments affect drawing only, not hit testing.
	/// </summary>
	public static bool button_buttonPlay( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		// Claims an ID each pass; IMGUI matches IDs by call order, so this button must be called
		// on every event pass and in the same position among other controls, not only when it is
		// visible on Repaint.
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		// Filters the current event for this control ID, so events already used or captured by
		// another hot control do not reach the MouseDown branch.
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool triggered = false;
		// Drawing happens only on Repaint, so a Layout or MouseDown pass never paints.
		if ( typeForControl == EventType.Repaint )
		{
			draw_buttonPlay( offsetX, offsetY, alpha, r, g, b );
		}
		else if ( typeForControl == EventType.MouseDown )
		{
			// Rect is a struct, so this is a copy; adding the offset below moves only the local
			// hit area and leaves buttonPlay_rect unchanged.
			Rect rect = buttonPlay_rect;
			rect.x += offsetX;
			rect.y += offsetY;
				// Button 0 is the left mouse button; the point tested is GameCursor.position
				// rather than the event's own mouse position, so both must share the layout's
				// coordinate space for clicks to register. With offsetX 0 the hit area is x
				// 1026..1310 and y 846..987.
				if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				triggered = true;
				// Raising GUI.changed lets surrounding BeginChangeCheck/EndChangeCheck blocks see
				// the click as a change.
				GUI.changed = true;
				// Marking the event used turns it into EventType.Used, so any control called later
				// in this pass, even one with an overlapping rectangle, sees no MouseDown.
				Event.current.Use();
			}
		}
		// A click is reported once, on the MouseDown pass itself; holding the button or releasing
		// it later returns false.
		return triggered;
	}
	/// <summary>
	/// Draws at 741, 846 plus the offset, immediately left of Play.
	/// </summary>
	public static void draw_buttonOpenInWorkshop( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( buttonOpenInWorkshop_x + offsetX, buttonOpenInWorkshop_y + offsetY, buttonOpenInWorkshop_width, buttonOpenInWorkshop_height ), buttonOpenInWorkshop );
		GUI.color = bak;
	}
	/// <summary>
	/// Same click logic as button_buttonPlay against buttonOpenInWorkshop_rect; with zero offset it
	/// fires for clicks in x 741..1025, y 846..987.
	/// </summary>
	public static bool button_buttonOpenInWorkshop( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool triggered = false;
		if ( typeForControl == EventType.Repaint )
		{
			draw_buttonOpenInWorkshop( offsetX, offsetY, alpha, r, g, b );
		}
		else if ( typeForControl == EventType.MouseDown )
		{
			Rect rect = buttonOpenInWorkshop_rect;
			rect.x += offsetX;
			rect.y += offsetY;
				if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				triggered = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return triggered;
	}
	/// <summary>
	/// Bottom-left texture, drawn at 100, 846 plus the offset.
	/// </summary>
	public static void draw_buttonBack( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( buttonBack_x + offsetX, buttonBack_y + offsetY, buttonBack_width, buttonBack_height ), buttonBack );
		GUI.color = bak;
	}
	/// <summary>
	/// Hit-tests buttonBack_rect; with zero offset the clickable region is x 100..384 and y
	/// 846..987.
	/// </summary>
	public static bool button_buttonBack( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool triggered = false;
		if ( typeForControl == EventType.Repaint )
		{
			draw_buttonBack( offsetX, offsetY, alpha, r, g, b );
		}
		else if ( typeForControl == EventType.MouseDown )
		{
			Rect rect = buttonBack_rect;
			rect.x += offsetX;
			rect.y += offsetY;
				if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				triggered = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return triggered;
	}
	/// <summary>
	/// Top-row texture at 100, 93 plus the offset.
	/// </summary>
	public static void draw_buttonLevels( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( buttonLevels_x + offsetX, buttonLevels_y + offsetY, buttonLevels_width, buttonLevels_height ), buttonLevels );
		GUI.color = bak;
	}
	/// <summary>
	/// Hit-tests buttonLevels_rect; because buttonYourLevels begins exactly at x 384, a click at x
	/// 384 lies in both, and the first one called in the pass takes it.
	/// </summary>
	public static bool button_buttonLevels( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool triggered = false;
		if ( typeForControl == EventType.Repaint )
		{
			draw_buttonLevels( offsetX, offsetY, alpha, r, g, b );
		}
		else if ( typeForControl == EventType.MouseDown )
		{
			Rect rect = buttonLevels_rect;
			rect.x += offsetX;
			rect.y += offsetY;
				if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				triggered = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return triggered;
	}
	/// <summary>
	/// Drawn at 384, 93 plus the offset, touching buttonLevels on its left.
	/// </summary>
	public static void draw_buttonYourLevels( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( buttonYourLevels_x + offsetX, buttonYourLevels_y + offsetY, buttonYourLevels_width, buttonYourLevels_height ), buttonYourLevels );
		GUI.color = bak;
	}
	/// <summary>
	/// Hit-tests buttonYourLevels_rect (x 384..668 at zero offset); it ends there, the same x where
	/// no other top button starts.
	/// </summary>
	public static bool button_buttonYourLevels( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool triggered = false;
		if ( typeForControl == EventType.Repaint )
		{
			draw_buttonYourLevels( offsetX, offsetY, alpha, r, g, b );
		}
		else if ( typeForControl == EventType.MouseDown )
		{
			Rect rect = buttonYourLevels_rect;
			rect.x += offsetX;
			rect.y += offsetY;
				if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				triggered = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return triggered;
	}
	/// <summary>
	/// Top-right texture at 1032, 93 plus the offset.
	/// </summary>
	public static void draw_buttonYourWorkshop( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( buttonYourWorkshop_x + offsetX, buttonYourWorkshop_y + offsetY, buttonYourWorkshop_width, buttonYourWorkshop_height ), buttonYourWorkshop );
		GUI.color = bak;
	}
	/// <summary>
	/// Hit-tests buttonYourWorkshop_rect, x 1032..1316 and y 93..234 with no offset.
	/// </summary>
	public static bool button_buttonYourWorkshop( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool triggered = false;
		if ( typeForControl == EventType.Repaint )
		{
			draw_buttonYourWorkshop( offsetX, offsetY, alpha, r, g, b );
		}
		else if ( typeForControl == EventType.MouseDown )
		{
			Rect rect = buttonYourWorkshop_rect;
			rect.x += offsetX;
			rect.y += offsetY;
				if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				triggered = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return triggered;
	}
	/// <summary>
	/// Shares its position with draw_buttonCreateFirstLevel, so drawing both shows only the later
	/// one.
	/// </summary>
	public static void draw_buttonSubscribeNoLevels( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( buttonSubscribeNoLevels_x + offsetX, buttonSubscribeNoLevels_y + offsetY, buttonSubscribeNoLevels_width, buttonSubscribeNoLevels_height ), buttonSubscribeNoLevels );
		GUI.color = bak;
	}
	/// <summary>
	/// Its rectangle is identical to buttonCreateFirstLevel's; if both buttons are called in one
	/// pass, the earlier call uses the MouseDown and the later one returns false.
	/// </summary>
	public static bool button_buttonSubscribeNoLevels( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool triggered = false;
		if ( typeForControl == EventType.Repaint )
		{
			draw_buttonSubscribeNoLevels( offsetX, offsetY, alpha, r, g, b );
		}
		else if ( typeForControl == EventType.MouseDown )
		{
			Rect rect = buttonSubscribeNoLevels_rect;
			rect.x += offsetX;
			rect.y += offsetY;
				if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				triggered = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return triggered;
	}
	/// <summary>
	/// Shares its position with draw_buttonCreateLevel, 233 pixels lower than the no-levels variant
	/// (720 - 487).
	/// </summary>
	public static void draw_buttonSubscribe( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( buttonSubscribe_x + offsetX, buttonSubscribe_y + offsetY, buttonSubscribe_width, buttonSubscribe_height ), buttonSubscribe );
		GUI.color = bak;
	}
	/// <summary>
	/// Identical rectangle to buttonCreateLevel_rect, so call order between the two decides which
	/// receives a click.
	/// </summary>
	public static bool button_buttonSubscribe( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool triggered = false;
		if ( typeForControl == EventType.Repaint )
		{
			draw_buttonSubscribe( offsetX, offsetY, alpha, r, g, b );
		}
		else if ( typeForControl == EventType.MouseDown )
		{
			Rect rect = buttonSubscribe_rect;
			rect.x += offsetX;
			rect.y += offsetY;
				if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				triggered = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return triggered;
	}
	/// <summary>
	/// Same rectangle as draw_buttonSubscribeNoLevels at 302, 487.
	/// </summary>
	public static void draw_buttonCreateFirstLevel( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( buttonCreateFirstLevel_x + offsetX, buttonCreateFirstLevel_y + offsetY, buttonCreateFirstLevel_width, buttonCreateFirstLevel_height ), buttonCreateFirstLevel );
		GUI.color = bak;
	}
	/// <summary>
	/// Competes with button_buttonSubscribeNoLevels for the same rectangle; whichever is called
	/// first uses the event.
	/// </summary>
	public static bool button_buttonCreateFirstLevel( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool triggered = false;
		if ( typeForControl == EventType.Repaint )
		{
			draw_buttonCreateFirstLevel( offsetX, offsetY, alpha, r, g, b );
		}
		else if ( typeForControl == EventType.MouseDown )
		{
			Rect rect = buttonCreateFirstLevel_rect;
			rect.x += offsetX;
			rect.y += offsetY;
				if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				triggered = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return triggered;
	}
	/// <summary>
	/// Same rectangle as draw_buttonSubscribe at 302, 720.
	/// </summary>
	public static void draw_buttonCreateLevel( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( buttonCreateLevel_x + offsetX, buttonCreateLevel_y + offsetY, buttonCreateLevel_width, buttonCreateLevel_height ), buttonCreateLevel );
		GUI.color = bak;
	}
	/// <summary>
	/// Competes with button_buttonSubscribe for the same rectangle; the first call in the pass wins
	/// the click.
	/// </summary>
	public static bool button_buttonCreateLevel( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool triggered = false;
		if ( typeForControl == EventType.Repaint )
		{
			draw_buttonCreateLevel( offsetX, offsetY, alpha, r, g, b );
		}
		else if ( typeForControl == EventType.MouseDown )
		{
			Rect rect = buttonCreateLevel_rect;
			rect.x += offsetX;
			rect.y += offsetY;
				if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				triggered = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return triggered;
	}
	/// <summary>
	/// Empty skin box at 86, 248 plus the offset, 750 by 504.
	/// </summary>
	public static void draw_levelScroller_area( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box( new Rect( levelScroller_area_x + offsetX, levelScroller_area_y + offsetY, levelScroller_area_width, levelScroller_area_height ), "" );
		GUI.color = bak;
	}
	/// <summary>
	/// Paints the row's parts in a fixed order with one shared offset and tint, so later parts
	/// cover earlier ones. It draws both the plain and highlighted bar, both rating and upload
	/// backgrounds, all five rating textures and both thumb states together, so callers wanting
	/// only some of them must call the individual drawers instead.
	/// </summary>
	public static void draw_levelItem( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		draw_levelItem_bar( offsetX, offsetY, alpha, r, g, b );
		draw_levelItem_barHighlight( offsetX, offsetY, alpha, r, g, b );
		draw_levelItem_item_area( offsetX, offsetY, alpha, r, g, b );
		draw_levelItem_name_area( offsetX, offsetY, alpha, r, g, b );
		draw_levelItem_ratingBackground( offsetX, offsetY, alpha, r, g, b );
		draw_levelItem_uploadBackground( offsetX, offsetY, alpha, r, g, b );
		draw_levelItem_rating5( offsetX, offsetY, alpha, r, g, b );
		draw_levelItem_rating4( offsetX, offsetY, alpha, r, g, b );
		draw_levelItem_rating3( offsetX, offsetY, alpha, r, g, b );
		draw_levelItem_rating2( offsetX, offsetY, alpha, r, g, b );
		draw_levelItem_rating1( offsetX, offsetY, alpha, r, g, b );
		draw_levelItem_thumbsUp( offsetX, offsetY, alpha, r, g, b );
		draw_levelItem_thumbsDown( offsetX, offsetY, alpha, r, g, b );
		draw_levelItem_thumbsUpSelected( offsetX, offsetY, alpha, r, g, b );
		draw_levelItem_thumbsDownSelected( offsetX, offsetY, alpha, r, g, b );
		draw_levelItem_delete( offsetX, offsetY, alpha, r, g, b );
		draw_levelItem_duplicate( offsetX, offsetY, alpha, r, g, b );
		draw_levelItem_DSotMBackrgound( offsetX, offsetY, alpha, r, g, b );
	}
	/// <summary>
	/// Reports a left click anywhere in the row's 773 by 87 rectangle. Since that rectangle
	/// contains the thumbs, delete and duplicate areas, the smaller buttons must be called before
	/// this one in each pass or the row uses their clicks first.
	/// </summary>
	public static bool button_levelItem( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool triggered = false;
		if ( typeForControl == EventType.Repaint )
		{
			draw_levelItem( offsetX, offsetY, alpha, r, g, b );
		}
		else if ( typeForControl == EventType.MouseDown )
		{
			// Copy of levelItem_rect shifted by the offset; with offsetY 87 the hit area becomes y
			// 321..408, the slot directly below the first row.
			Rect rect = levelItem_rect;
			rect.x += offsetX;
			rect.y += offsetY;
				if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				triggered = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return triggered;
	}
	/// <summary>
	/// Plain row background, drawn first by draw_levelItem.
	/// </summary>
	public static void draw_levelItem_bar( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( levelItem_bar_x + offsetX, levelItem_bar_y + offsetY, levelItem_bar_width, levelItem_bar_height ), levelItem_bar );
		GUI.color = bak;
	}
	/// <summary>
	/// Drawn right after the bar in draw_levelItem and over the exact same rectangle, so it hides
	/// the bar wherever its texture is opaque.
	/// </summary>
	public static void draw_levelItem_barHighlight( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( levelItem_barHighlight_x + offsetX, levelItem_barHighlight_y + offsetY, levelItem_barHighlight_width, levelItem_barHighlight_height ), levelItem_barHighlight );
		GUI.color = bak;
	}
	/// <summary>
	/// Empty skin box 21 pixels in from the row's left edge.
	/// </summary>
	public static void draw_levelItem_item_area( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box( new Rect( levelItem_item_area_x + offsetX, levelItem_item_area_y + offsetY, levelItem_item_area_width, levelItem_item_area_height ), "" );
		GUI.color = bak;
	}
	/// <summary>
	/// Empty skin box spanning 98..445 plus the offset.
	/// </summary>
	public static void draw_levelItem_name_area( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box( new Rect( levelItem_name_area_x + offsetX, levelItem_name_area_y + offsetY, levelItem_name_area_width, levelItem_name_area_height ), "" );
		GUI.color = bak;
	}
	/// <summary>
	/// Drawn at 540, 253 plus the offset, behind the rating textures drawn later in draw_levelItem.
	/// </summary>
	public static void draw_levelItem_ratingBackground( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( levelItem_ratingBackground_x + offsetX, levelItem_ratingBackground_y + offsetY, levelItem_ratingBackground_width, levelItem_ratingBackground_height ), levelItem_ratingBackground );
		GUI.color = bak;
	}
	/// <summary>
	/// Same rectangle as the rating background and drawn after it in draw_levelItem, so it covers
	/// it there.
	/// </summary>
	public static void draw_levelItem_uploadBackground( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( levelItem_uploadBackground_x + offsetX, levelItem_uploadBackground_y + offsetY, levelItem_uploadBackground_width, levelItem_uploadBackground_height ), levelItem_uploadBackground );
		GUI.color = bak;
	}
	/// <summary>
	/// Rightmost rating texture, x 641 plus offset; draw_levelItem paints from rating5 down to
	/// rating1.
	/// </summary>
	public static void draw_levelItem_rating5( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( levelItem_rating5_x + offsetX, levelItem_rating5_y + offsetY, levelItem_rating5_width, levelItem_rating5_height ), levelItem_rating5 );
		GUI.color = bak;
	}
	/// <summary>
	/// Rating texture at x 618 plus the offset.
	/// </summary>
	public static void draw_levelItem_rating4( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( levelItem_rating4_x + offsetX, levelItem_rating4_y + offsetY, levelItem_rating4_width, levelItem_rating4_height ), levelItem_rating4 );
		GUI.color = bak;
	}
	/// <summary>
	/// Rating texture at x 595 plus the offset.
	/// </summary>
	public static void draw_levelItem_rating3( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( levelItem_rating3_x + offsetX, levelItem_rating3_y + offsetY, levelItem_rating3_width, levelItem_rating3_height ), levelItem_rating3 );
		GUI.color = bak;
	}
	/// <summary>
	/// Rating texture at x 572 plus the offset.
	/// </summary>
	public static void draw_levelItem_rating2( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( levelItem_rating2_x + offsetX, levelItem_rating2_y + offsetY, levelItem_rating2_width, levelItem_rating2_height ), levelItem_rating2 );
		GUI.color = bak;
	}
	/// <summary>
	/// Leftmost rating texture at x 549 plus the offset, 9 pixels inside the rating background.
	/// </summary>
	public static void draw_levelItem_rating1( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( levelItem_rating1_x + offsetX, levelItem_rating1_y + offsetY, levelItem_rating1_width, levelItem_rating1_height ), levelItem_rating1 );
		GUI.color = bak;
	}
	/// <summary>
	/// Unselected thumbs-up texture at 696, 263 plus the offset.
	/// </summary>
	public static void draw_levelItem_thumbsUp( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( levelItem_thumbsUp_x + offsetX, levelItem_thumbsUp_y + offsetY, levelItem_thumbsUp_width, levelItem_thumbsUp_height ), levelItem_thumbsUp );
		GUI.color = bak;
	}
	/// <summary>
	/// Hit-tests levelItem_thumbsUp_rect; it returns the same result as
	/// button_levelItem_thumbsUpSelected for the same click point because both rectangles are
	/// equal, so callers should call only one of the two per row.
	/// </summary>
	public static bool button_levelItem_thumbsUp( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool triggered = false;
		if ( typeForControl == EventType.Repaint )
		{
			draw_levelItem_thumbsUp( offsetX, offsetY, alpha, r, g, b );
		}
		else if ( typeForControl == EventType.MouseDown )
		{
			Rect rect = levelItem_thumbsUp_rect;
			rect.x += offsetX;
			rect.y += offsetY;
				if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				triggered = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return triggered;
	}
	/// <summary>
	/// Unselected thumbs-down texture at 743, 265 plus the offset.
	/// </summary>
	public static void draw_levelItem_thumbsDown( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( levelItem_thumbsDown_x + offsetX, levelItem_thumbsDown_y + offsetY, levelItem_thumbsDown_width, levelItem_thumbsDown_height ), levelItem_thumbsDown );
		GUI.color = bak;
	}
	/// <summary>
	/// Hit-tests levelItem_thumbsDown_rect, which overlaps the duplicate rectangle between x 743
	/// and 774; call order between them decides which sees the click.
	/// </summary>
	public static bool button_levelItem_thumbsDown( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool triggered = false;
		if ( typeForControl == EventType.Repaint )
		{
			draw_levelItem_thumbsDown( offsetX, offsetY, alpha, r, g, b );
		}
		else if ( typeForControl == EventType.MouseDown )
		{
			Rect rect = levelItem_thumbsDown_rect;
			rect.x += offsetX;
			rect.y += offsetY;
				if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				triggered = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return triggered;
	}
	/// <summary>
	/// Selected thumbs-up texture over the same rectangle as the unselected one; drawn after it in
	/// draw_levelItem.
	/// </summary>
	public static void draw_levelItem_thumbsUpSelected( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( levelItem_thumbsUpSelected_x + offsetX, levelItem_thumbsUpSelected_y + offsetY, levelItem_thumbsUpSelected_width, levelItem_thumbsUpSelected_height ), levelItem_thumbsUpSelected );
		GUI.color = bak;
	}
	/// <summary>
	/// Same rectangle as button_levelItem_thumbsUp; calling both for one row would let only the
	/// first report a click.
	/// </summary>
	public static bool button_levelItem_thumbsUpSelected( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool triggered = false;
		if ( typeForControl == EventType.Repaint )
		{
			draw_levelItem_thumbsUpSelected( offsetX, offsetY, alpha, r, g, b );
		}
		else if ( typeForControl == EventType.MouseDown )
		{
			Rect rect = levelItem_thumbsUpSelected_rect;
			rect.x += offsetX;
			rect.y += offsetY;
				if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				triggered = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return triggered;
	}
	/// <summary>
	/// Selected thumbs-down texture over the same rectangle as the unselected one.
	/// </summary>
	public static void draw_levelItem_thumbsDownSelected( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( levelItem_thumbsDownSelected_x + offsetX, levelItem_thumbsDownSelected_y + offsetY, levelItem_thumbsDownSelected_width, levelItem_thumbsDownSelected_height ), levelItem_thumbsDownSelected );
		GUI.color = bak;
	}
	/// <summary>
	/// Same rectangle as button_levelItem_thumbsDown, with the same first-caller-wins rule.
	/// </summary>
	public static bool button_levelItem_thumbsDownSelected( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool triggered = false;
		if ( typeForControl == EventType.Repaint )
		{
			draw_levelItem_thumbsDownSelected( offsetX, offsetY, alpha, r, g, b );
		}
		else if ( typeForControl == EventType.MouseDown )
		{
			Rect rect = levelItem_thumbsDownSelected_rect;
			rect.x += offsetX;
			rect.y += offsetY;
				if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				triggered = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return triggered;
	}
	/// <summary>
	/// Drawn at 790, 263 plus the offset, at the row's right end.
	/// </summary>
	public static void draw_levelItem_delete( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( levelItem_delete_x + offsetX, levelItem_delete_y + offsetY, levelItem_delete_width, levelItem_delete_height ), levelItem_delete );
		GUI.color = bak;
	}
	/// <summary>
	/// Hit-tests levelItem_delete_rect, x 790..817 and y 263..292 at zero offset; it overlaps no
	/// other small row button.
	/// </summary>
	public static bool button_levelItem_delete( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool triggered = false;
		if ( typeForControl == EventType.Repaint )
		{
			draw_levelItem_delete( offsetX, offsetY, alpha, r, g, b );
		}
		else if ( typeForControl == EventType.MouseDown )
		{
			Rect rect = levelItem_delete_rect;
			rect.x += offsetX;
			rect.y += offsetY;
				if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				triggered = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return triggered;
	}
	/// <summary>
	/// Drawn at 741, 261 plus the offset, on top of the thumbs-down textures in draw_levelItem's
	/// order.
	/// </summary>
	public static void draw_levelItem_duplicate( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( levelItem_duplicate_x + offsetX, levelItem_duplicate_y + offsetY, levelItem_duplicate_width, levelItem_duplicate_height ), levelItem_duplicate );
		GUI.color = bak;
	}
	/// <summary>
	/// Hit-tests levelItem_duplicate_rect, x 741..774 and y 261..293 at zero offset, which covers
	/// almost all of the thumbs-down rectangle.
	/// </summary>
	public static bool button_levelItem_duplicate( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool triggered = false;
		if ( typeForControl == EventType.Repaint )
		{
			draw_levelItem_duplicate( offsetX, offsetY, alpha, r, g, b );
		}
		else if ( typeForControl == EventType.MouseDown )
		{
			Rect rect = levelItem_duplicate_rect;
			rect.x += offsetX;
			rect.y += offsetY;
				if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				triggered = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return triggered;
	}
	/// <summary>
	/// Drawn last by draw_levelItem, so it covers the 3-pixel strip where it overlaps the rating
	/// background.
	/// </summary>
	public static void draw_levelItem_DSotMBackrgound( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( levelItem_DSotMBackrgound_x + offsetX, levelItem_DSotMBackrgound_y + offsetY, levelItem_DSotMBackrgound_width, levelItem_DSotMBackrgound_height ), levelItem_DSotMBackrgound );
		GUI.color = bak;
	}
	/// <summary>
	/// Hit-tests levelItem_DSotMBackrgound_rect, x 445..543 and y 242..313 at zero offset; it
	/// extends 8 pixels above the row's y of 234 plus inset and stays inside the row.
	/// </summary>
	public static bool button_levelItem_DSotMBackrgound( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool triggered = false;
		if ( typeForControl == EventType.Repaint )
		{
			draw_levelItem_DSotMBackrgound( offsetX, offsetY, alpha, r, g, b );
		}
		else if ( typeForControl == EventType.MouseDown )
		{
			Rect rect = levelItem_DSotMBackrgound_rect;
			rect.x += offsetX;
			rect.y += offsetY;
				if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				triggered = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return triggered;
	}
	/// <summary>
	/// Empty skin box at 932, 771 plus the offset, beside the avatar.
	/// </summary>
	public static void draw_designerName_area( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box( new Rect( designerName_area_x + offsetX, designerName_area_y + offsetY, designerName_area_width, designerName_area_height ), "" );
		GUI.color = bak;
	}
	/// <summary>
	/// Empty skin box below the level-name area, 464 by 148.
	/// </summary>
	public static void draw_levelDescription_area( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box( new Rect( levelDescription_area_x + offsetX, levelDescription_area_y + offsetY, levelDescription_area_width, levelDescription_area_height ), "" );
		GUI.color = bak;
	}
	/// <summary>
	/// Empty skin box between the level image and the description.
	/// </summary>
	public static void draw_levelName_area( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box( new Rect( levelName_area_x + offsetX, levelName_area_y + offsetY, levelName_area_width, levelName_area_height ), "" );
		GUI.color = bak;
	}
	/// <summary>
	/// Draws the designerAvatar texture loaded by init at 848, 759 plus the offset.
	/// </summary>
	public static void draw_designerAvatar( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( designerAvatar_x + offsetX, designerAvatar_y + offsetY, designerAvatar_width, designerAvatar_height ), designerAvatar );
		GUI.color = bak;
	}
	/// <summary>
	/// Empty skin box 1216 pixels wide at 100, 151 plus the offset.
	/// </summary>
	public static void draw_levelsDirPath_area( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box( new Rect( levelsDirPath_area_x + offsetX, levelsDirPath_area_y + offsetY, levelsDirPath_area_width, levelsDirPath_area_height ), "" );
		GUI.color = bak;
	}
	/// <summary>
	/// Draws the levelImage texture loaded by init into a 464 by 290 frame at 844, 252 plus the
	/// offset.
	/// </summary>
	public static void draw_levelImage( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( levelImage_x + offsetX, levelImage_y + offsetY, levelImage_width, levelImage_height ), levelImage );
		GUI.color = bak;
	}
	/// <summary>
	/// Drawn at 1368, 179 plus the offset; it is the last element painted by draw_document.
	/// </summary>
	public static void draw_leaderboard( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color bak = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect( leaderboard_x + offsetX, leaderboard_y + offsetY, leaderboard_width, leaderboard_height ), leaderboard );
		GUI.color = bak;
	}
	/// <summary>
	/// Paints the whole layout at its stored positions with no offset and an opaque white tint,
	/// back to front: background, box, buttons, one level row's parts, detail areas, then the
	/// leaderboard. It only draws and never reads clicks.
	/// </summary>
	public static void draw_document() {
		// Drawn first so every later element paints over the full-layout background.
		draw_darkBackground( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_box( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_whenEmpty_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_buttonPlay( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_buttonOpenInWorkshop( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_buttonBack( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_buttonLevels( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_buttonYourLevels( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_buttonYourWorkshop( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_buttonSubscribeNoLevels( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_buttonSubscribe( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_buttonCreateFirstLevel( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_buttonCreateLevel( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_levelScroller_area( 0f, 0f, 1f, 1f, 1f, 1f );
		// The row's parts are called one by one here rather than through draw_levelItem, in the
		// same order, so both thumb states and both rating/upload backgrounds overlap in this
		// preview too.
		draw_levelItem_bar( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_levelItem_barHighlight( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_levelItem_item_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_levelItem_name_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_levelItem_ratingBackground( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_levelItem_uploadBackground( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_levelItem_rating5( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_levelItem_rating4( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_levelItem_rating3( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_levelItem_rating2( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_levelItem_rating1( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_levelItem_thumbsUp( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_levelItem_thumbsDown( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_levelItem_thumbsUpSelected( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_levelItem_thumbsDownSelected( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_levelItem_delete( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_levelItem_duplicate( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_levelItem_DSotMBackrgound( 0f, 0f, 1f, 1f, 1f, 1f );
		// Detail areas come after the level row, so they paint over anything of the row that
		// reaches into their rectangles.
		draw_designerName_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_levelDescription_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_levelName_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_designerAvatar( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_levelsDirPath_area( 0f, 0f, 1f, 1f, 1f, 1f );
		draw_levelImage( 0f, 0f, 1f, 1f, 1f, 1f );
		// Last call, so the leaderboard covers the 13-pixel strip where it overlaps the box's
		// right edge (1368 to 1381).
		draw_leaderboard( 0f, 0f, 1f, 1f, 1f, 1f );
	}
}
