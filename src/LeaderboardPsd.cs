using UnityEngine;
using System;

public class LeaderboardPsd
{
	/// <summary>
	/// Guards init so the textures load only once; every later call returns at once.
	/// </summary>
	private static bool inited = false;
//Init resources if not done yet. Do not call manually
public static void init() { 
if (inited)
return;
// The flag is set before the loads, so a second call never reloads, even if a load below comes
// back empty.
inited = true;
// Each path is relative to a Resources folder and must match the asset name exactly, or the field
// stays unset.
rightWing = Resources.Load<Texture>("LeaderboardPsd/rightWing");
leftWing = Resources.Load<Texture>("LeaderboardPsd/leftWing");
background = Resources.Load<Texture>("LeaderboardPsd/background");
head = Resources.Load<Texture>("LeaderboardPsd/head");
lameBelow = Resources.Load<Texture>("LeaderboardPsd/lameBelow");
topWorldSelected = Resources.Load<Texture>("LeaderboardPsd/topWorldSelected");
topWorldHover = Resources.Load<Texture>("LeaderboardPsd/topWorldHover");
topWorld = Resources.Load<Texture>("LeaderboardPsd/topWorld");
topFriendsSelected = Resources.Load<Texture>("LeaderboardPsd/topFriendsSelected");
topFriends = Resources.Load<Texture>("LeaderboardPsd/topFriends");
topFriendsHover = Resources.Load<Texture>("LeaderboardPsd/topFriendsHover");
place3 = Resources.Load<Texture>("LeaderboardPsd/place3");
place2 = Resources.Load<Texture>("LeaderboardPsd/place2");
place1 = Resources.Load<Texture>("LeaderboardPsd/place1");
scoreHighlight = Resources.Load<Texture>("LeaderboardPsd/scoreHighlight");
playSymbol = Resources.Load<Texture>("LeaderboardPsd/playSymbol");
playHighlight = Resources.Load<Texture>("LeaderboardPsd/playHighlight");
playSelectedHighlight = Resources.Load<Texture>("LeaderboardPsd/playSelectedHighlight");
replayHint = Resources.Load<Texture>("LeaderboardPsd/replayHint");
tape = Resources.Load<Texture>("LeaderboardPsd/tape");
replayHintLocked = Resources.Load<Texture>("LeaderboardPsd/replayHintLocked");
replayLockSkull = Resources.Load<Texture>("LeaderboardPsd/replayLockSkull");
leaderboardTitle = Resources.Load<Texture>("LeaderboardPsd/leaderboardTitle");
hardcore = Resources.Load<Texture>("LeaderboardPsd/hardcore");
replayHintAlt = Resources.Load<Texture>("LeaderboardPsd/replayHintAlt");
}

//x=1697 y=171 width=218 height=101
public static float rightWing_x = 1697;
//x=1697 y=171 width=218 height=101
public static float rightWing_y = 171;
//x=1697 y=171 width=218 height=101
public static float rightWing_width = 218;
//x=1697 y=171 width=218 height=101
public static float rightWing_height = 101;
//Value of rightWing in case it is a string element
public static string rightWing_value = "";
/// <summary>
/// Coordinates are in mockup pixels with the origin at the top left, taken from a 2200 by 1080
/// document. They are not scaled to the screen here.
/// </summary>
public static Rect rightWing_rect = new Rect(1697, 171, 218, 101);
public static Texture rightWing;

//x=1440 y=171 width=218 height=101
public static float leftWing_x = 1440;
//x=1440 y=171 width=218 height=101
public static float leftWing_y = 171;
//x=1440 y=171 width=218 height=101
public static float leftWing_width = 218;
//x=1440 y=171 width=218 height=101
public static float leftWing_height = 101;
//Value of leftWing in case it is a string element
public static string leftWing_value = "";
public static Rect leftWing_rect = new Rect(1440, 171, 218, 101);
public static Texture leftWing;

//x=1400 y=214 width=554 height=699
public static float background_x = 1400;
//x=1400 y=214 width=554 height=699
public static float background_y = 214;
//x=1400 y=214 width=554 height=699
public static float background_width = 554;
//x=1400 y=214 width=554 height=699
public static float background_height = 699;
//Value of background in case it is a string element
public static string background_value = "";
public static Rect background_rect = new Rect(1400, 214, 554, 699);
public static Texture background;

//x=1575 y=157 width=208 height=194
public static float head_x = 1575;
//x=1575 y=157 width=208 height=194
public static float head_y = 157;
//x=1575 y=157 width=208 height=194
public static float head_width = 208;
//x=1575 y=157 width=208 height=194
public static float head_height = 194;
//Value of head in case it is a string element
public static string head_value = "";
public static Rect head_rect = new Rect(1575, 157, 208, 194);
public static Texture head;

//x=1517 y=643 width=332 height=32
public static float lameBelow_x = 1517;
//x=1517 y=643 width=332 height=32
public static float lameBelow_y = 643;
//x=1517 y=643 width=332 height=32
public static float lameBelow_width = 332;
//x=1517 y=643 width=332 height=32
public static float lameBelow_height = 32;
//Value of lameBelow in case it is a string element
public static string lameBelow_value = "";
public static Rect lameBelow_rect = new Rect(1517, 643, 332, 32);
public static Texture lameBelow;

//x=1527 y=256 width=92 height=67
public static float topWorldSelected_x = 1527;
//x=1527 y=256 width=92 height=67
public static float topWorldSelected_y = 256;
//x=1527 y=256 width=92 height=67
public static float topWorldSelected_width = 92;
//x=1527 y=256 width=92 height=67
public static float topWorldSelected_height = 67;
//Value of topWorldSelected in case it is a string element
public static string topWorldSelected_value = "";
public static Rect topWorldSelected_rect = new Rect(1527, 256, 92, 67);
public static Texture topWorldSelected;

//x=1529 y=260 width=85 height=49
public static float topWorldHover_x = 1529;
//x=1529 y=260 width=85 height=49
public static float topWorldHover_y = 260;
//x=1529 y=260 width=85 height=49
public static float topWorldHover_width = 85;
//x=1529 y=260 width=85 height=49
public static float topWorldHover_height = 49;
//Value of topWorldHover in case it is a string element
public static string topWorldHover_value = "";
/// <summary>
/// topWorld and topWorldHover share the same rect, so either one can be drawn in place of the
/// other.
/// </summary>
public static Rect topWorldHover_rect = new Rect(1529, 260, 85, 49);
public static Texture topWorldHover;

//x=1529 y=260 width=85 height=49
public static float topWorld_x = 1529;
//x=1529 y=260 width=85 height=49
public static float topWorld_y = 260;
//x=1529 y=260 width=85 height=49
public static float topWorld_width = 85;
//x=1529 y=260 width=85 height=49
public static float topWorld_height = 49;
//Value of topWorld in case it is a string element
public static string topWorld_value = "";
public static Rect topWorld_rect = new Rect(1529, 260, 85, 49);
public static Texture topWorld;

//x=1738 y=256 width=105 height=67
public static float topFriendsSelected_x = 1738;
//x=1738 y=256 width=105 height=67
public static float topFriendsSelected_y = 256;
//x=1738 y=256 width=105 height=67
public static float topFriendsSelected_width = 105;
//x=1738 y=256 width=105 height=67
public static float topFriendsSelected_height = 67;
//Value of topFriendsSelected in case it is a string element
public static string topFriendsSelected_value = "";
public static Rect topFriendsSelected_rect = new Rect(1738, 256, 105, 67);
public static Texture topFriendsSelected;

//x=1740 y=261 width=95 height=49
public static float topFriends_x = 1740;
//x=1740 y=261 width=95 height=49
public static float topFriends_y = 261;
//x=1740 y=261 width=95 height=49
public static float topFriends_width = 95;
//x=1740 y=261 width=95 height=49
public static float topFriends_height = 49;
//Value of topFriends in case it is a string element
public static string topFriends_value = "";
/// <summary>
/// topFriends and topFriendsHover share the same rect, so either one can be drawn in place of the
/// other.
/// </summary>
public static Rect topFriends_rect = new Rect(1740, 261, 95, 49);
public static Texture topFriends;

//x=1740 y=261 width=95 height=49
public static float topFriendsHover_x = 1740;
//x=1740 y=261 width=95 height=49
public static float topFriendsHover_y = 261;
//x=1740 y=261 width=95 height=49
public static float topFriendsHover_width = 95;
//x=1740 y=261 width=95 height=49
public static float topFriendsHover_height = 49;
//Value of topFriendsHover in case it is a string element
public static string topFriendsHover_value = "";
public static Rect topFriendsHover_rect = new Rect(1740, 261, 95, 49);
public static Texture topFriendsHover;

//x=1527 y=418 width=22 height=34
public static float place3_x = 1527;
//x=1527 y=418 width=22 height=34
public static float place3_y = 418;
//x=1527 y=418 width=22 height=34
public static float place3_width = 22;
//x=1527 y=418 width=22 height=34
public static float place3_height = 34;
//Value of place3 in case it is a string element
public static string place3_value = "";
public static Rect place3_rect = new Rect(1527, 418, 22, 34);
public static Texture place3;

//x=1522 y=374 width=29 height=34
public static float place2_x = 1522;
//x=1522 y=374 width=29 height=34
public static float place2_y = 374;
//x=1522 y=374 width=29 height=34
public static float place2_width = 29;
//x=1522 y=374 width=29 height=34
public static float place2_height = 34;
//Value of place2 in case it is a string element
public static string place2_value = "";
public static Rect place2_rect = new Rect(1522, 374, 29, 34);
public static Texture place2;

//x=1522 y=331 width=29 height=34
public static float place1_x = 1522;
//x=1522 y=331 width=29 height=34
public static float place1_y = 331;
//x=1522 y=331 width=29 height=34
public static float place1_width = 29;
//x=1522 y=331 width=29 height=34
public static float place1_height = 34;
//Value of place1 in case it is a string element
public static string place1_value = "";
public static Rect place1_rect = new Rect(1522, 331, 29, 34);
public static Texture place1;

//x=1756 y=320 width=78 height=30
public static float scoreTime_area_x = 1756;
//x=1756 y=320 width=78 height=30
public static float scoreTime_area_y = 320;
//x=1756 y=320 width=78 height=30
public static float scoreTime_area_width = 78;
//x=1756 y=320 width=78 height=30
public static float scoreTime_area_height = 30;
//Value of scoreTime_area in case it is a string element
public static string scoreTime_area_value = "";
/// <summary>
/// Elements named _area have no texture field. They only mark a region and are drawn as empty
/// boxes.
/// </summary>
public static Rect scoreTime_area_rect = new Rect(1756, 320, 78, 30);

//x=1560 y=320 width=172 height=30
public static float scoreName_area_x = 1560;
//x=1560 y=320 width=172 height=30
public static float scoreName_area_y = 320;
//x=1560 y=320 width=172 height=30
public static float scoreName_area_width = 172;
//x=1560 y=320 width=172 height=30
public static float scoreName_area_height = 30;
//Value of scoreName_area in case it is a string element
public static string scoreName_area_value = "";
public static Rect scoreName_area_rect = new Rect(1560, 320, 172, 30);

//x=1519 y=320 width=38 height=30
public static float scoreNumber_area_x = 1519;
//x=1519 y=320 width=38 height=30
public static float scoreNumber_area_y = 320;
//x=1519 y=320 width=38 height=30
public static float scoreNumber_area_width = 38;
//x=1519 y=320 width=38 height=30
public static float scoreNumber_area_height = 30;
//Value of scoreNumber_area in case it is a string element
public static string scoreNumber_area_value = "";
public static Rect scoreNumber_area_rect = new Rect(1519, 320, 38, 30);

//x=1519 y=320 width=315 height=30
public static float scoreRect_area_x = 1519;
//x=1519 y=320 width=315 height=30
public static float scoreRect_area_y = 320;
//x=1519 y=320 width=315 height=30
public static float scoreRect_area_width = 315;
//x=1519 y=320 width=315 height=30
public static float scoreRect_area_height = 30;
//Value of scoreRect_area in case it is a string element
public static string scoreRect_area_value = "";
public static Rect scoreRect_area_rect = new Rect(1519, 320, 315, 30);

//x=1519 y=321 width=315 height=30
public static float scoreHighlight_x = 1519;
//x=1519 y=321 width=315 height=30
public static float scoreHighlight_y = 321;
//x=1519 y=321 width=315 height=30
public static float scoreHighlight_width = 315;
//x=1519 y=321 width=315 height=30
public static float scoreHighlight_height = 30;
//Value of scoreHighlight in case it is a string element
public static string scoreHighlight_value = "";
public static Rect scoreHighlight_rect = new Rect(1519, 321, 315, 30);
public static Texture scoreHighlight;

//x=1639 y=848 width=79 height=27
public static float levelNumber_area_x = 1639;
//x=1639 y=848 width=79 height=27
public static float levelNumber_area_y = 848;
//x=1639 y=848 width=79 height=27
public static float levelNumber_area_width = 79;
//x=1639 y=848 width=79 height=27
public static float levelNumber_area_height = 27;
//Value of levelNumber_area in case it is a string element
public static string levelNumber_area_value = "";
public static Rect levelNumber_area_rect = new Rect(1639, 848, 79, 27);

//x=1598 y=822 width=161 height=27
public static float levelName_area_x = 1598;
//x=1598 y=822 width=161 height=27
public static float levelName_area_y = 822;
//x=1598 y=822 width=161 height=27
public static float levelName_area_width = 161;
//x=1598 y=822 width=161 height=27
public static float levelName_area_height = 27;
//Value of levelName_area in case it is a string element
public static string levelName_area_value = "";
public static Rect levelName_area_rect = new Rect(1598, 822, 161, 27);

//x=1740 y=329 width=13 height=15
public static float playSymbol_x = 1740;
//x=1740 y=329 width=13 height=15
public static float playSymbol_y = 329;
//x=1740 y=329 width=13 height=15
public static float playSymbol_width = 13;
//x=1740 y=329 width=13 height=15
public static float playSymbol_height = 15;
//Value of playSymbol in case it is a string element
public static string playSymbol_value = "";
public static Rect playSymbol_rect = new Rect(1740, 329, 13, 15);
public static Texture playSymbol;

//x=1519 y=321 width=315 height=30
public static float playHighlight_x = 1519;
//x=1519 y=321 width=315 height=30
public static float playHighlight_y = 321;
//x=1519 y=321 width=315 height=30
public static float playHighlight_width = 315;
//x=1519 y=321 width=315 height=30
public static float playHighlight_height = 30;
//Value of playHighlight in case it is a string element
public static string playHighlight_value = "";
/// <summary>
/// playHighlight and playSelectedHighlight share scoreHighlight's rect, so any one of them can be
/// drawn over the score row.
/// </summary>
public static Rect playHighlight_rect = new Rect(1519, 321, 315, 30);
public static Texture playHighlight;

//x=1519 y=321 width=315 height=30
public static float playSelectedHighlight_x = 1519;
//x=1519 y=321 width=315 height=30
public static float playSelectedHighlight_y = 321;
//x=1519 y=321 width=315 height=30
public static float playSelectedHighlight_width = 315;
//x=1519 y=321 width=315 height=30
public static float playSelectedHighlight_height = 30;
//Value of playSelectedHighlight in case it is a string element
public static string playSelectedHighlight_value = "";
public static Rect playSelectedHighlight_rect = new Rect(1519, 321, 315, 30);
public static Texture playSelectedHighlight;

//x=1511 y=913 width=334 height=69
public static float replayHint_x = 1511;
//x=1511 y=913 width=334 height=69
public static float replayHint_y = 913;
//x=1511 y=913 width=334 height=69
public static float replayHint_width = 334;
//x=1511 y=913 width=334 height=69
public static float replayHint_height = 69;
//Value of replayHint in case it is a string element
public static string replayHint_value = "";
/// <summary>
/// replayHint and replayHintLocked share the same rect, so either one can be drawn in place of the
/// other.
/// </summary>
public static Rect replayHint_rect = new Rect(1511, 913, 334, 69);
public static Texture replayHint;

//x=1598 y=171 width=162 height=152
public static float tape_x = 1598;
//x=1598 y=171 width=162 height=152
public static float tape_y = 171;
//x=1598 y=171 width=162 height=152
public static float tape_width = 162;
//x=1598 y=171 width=162 height=152
public static float tape_height = 152;
//Value of tape in case it is a string element
public static string tape_value = "";
public static Rect tape_rect = new Rect(1598, 171, 162, 152);
public static Texture tape;

//x=1511 y=913 width=334 height=69
public static float replayHintLocked_x = 1511;
//x=1511 y=913 width=334 height=69
public static float replayHintLocked_y = 913;
//x=1511 y=913 width=334 height=69
public static float replayHintLocked_width = 334;
//x=1511 y=913 width=334 height=69
public static float replayHintLocked_height = 69;
//Value of replayHintLocked in case it is a string element
public static string replayHintLocked_value = "";
public static Rect replayHintLocked_rect = new Rect(1511, 913, 334, 69);
public static Texture replayHintLocked;

//x=1733 y=924 width=43 height=46
public static float replayLockSkull_x = 1733;
//x=1733 y=924 width=43 height=46
public static float replayLockSkull_y = 924;
//x=1733 y=924 width=43 height=46
public static float replayLockSkull_width = 43;
//x=1733 y=924 width=43 height=46
public static float replayLockSkull_height = 46;
//Value of replayLockSkull in case it is a string element
public static string replayLockSkull_value = "";
public static Rect replayLockSkull_rect = new Rect(1733, 924, 43, 46);
public static Texture replayLockSkull;

//x=1436 y=250 width=482 height=77
public static float leaderboardTitle_x = 1436;
//x=1436 y=250 width=482 height=77
public static float leaderboardTitle_y = 250;
//x=1436 y=250 width=482 height=77
public static float leaderboardTitle_width = 482;
//x=1436 y=250 width=482 height=77
public static float leaderboardTitle_height = 77;
//Value of leaderboardTitle in case it is a string element
public static string leaderboardTitle_value = "";
public static Rect leaderboardTitle_rect = new Rect(1436, 250, 482, 77);
public static Texture leaderboardTitle;

//x=1737 y=326 width=18 height=19
public static float hardcore_x = 1737;
//x=1737 y=326 width=18 height=19
public static float hardcore_y = 326;
//x=1737 y=326 width=18 height=19
public static float hardcore_width = 18;
//x=1737 y=326 width=18 height=19
public static float hardcore_height = 19;
//Value of hardcore in case it is a string element
public static string hardcore_value = "";
public static Rect hardcore_rect = new Rect(1737, 326, 18, 19);
public static Texture hardcore;

//x=1528 y=930 width=210 height=36
public static float replayLockText_area_x = 1528;
//x=1528 y=930 width=210 height=36
public static float replayLockText_area_y = 930;
//x=1528 y=930 width=210 height=36
public static float replayLockText_area_width = 210;
//x=1528 y=930 width=210 height=36
public static float replayLockText_area_height = 36;
//Value of replayLockText_area in case it is a string element
public static string replayLockText_area_value = "";
public static Rect replayLockText_area_rect = new Rect(1528, 930, 210, 36);

//x=1771 y=930 width=58 height=36
public static float replayLockValue_area_x = 1771;
//x=1771 y=930 width=58 height=36
public static float replayLockValue_area_y = 930;
//x=1771 y=930 width=58 height=36
public static float replayLockValue_area_width = 58;
//x=1771 y=930 width=58 height=36
public static float replayLockValue_area_height = 36;
//Value of replayLockValue_area in case it is a string element
public static string replayLockValue_area_value = "";
public static Rect replayLockValue_area_rect = new Rect(1771, 930, 58, 36);

//x=1436 y=913 width=482 height=77
public static float replayHintAlt_x = 1436;
//x=1436 y=913 width=482 height=77
public static float replayHintAlt_y = 913;
//x=1436 y=913 width=482 height=77
public static float replayHintAlt_width = 482;
//x=1436 y=913 width=482 height=77
public static float replayHintAlt_height = 77;
//Value of replayHintAlt in case it is a string element
public static string replayHintAlt_value = "";
public static Rect replayHintAlt_rect = new Rect(1436, 913, 482, 77);
public static Texture replayHintAlt;

//Draw the rightWing texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_rightWing( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	// The caller's GUI.color is saved and restored afterwards, so this tint never leaks into
	// controls drawn later.
	var oldColor = GUI.color;
	// The tint multiplies the texture colour. The defaults (1,1,1,1) draw it unchanged, and
	// alpha=0 makes it invisible.
	GUI.color = new Color(r, g, b, alpha);
	
	// The offset only moves the element; width and height are always the mockup size. For example,
	// offsetX=-20 draws at x=1677, still 218 wide.
	GUI.DrawTexture (new Rect( rightWing_x+offsetX, rightWing_y+offsetY, rightWing_width, rightWing_height), rightWing);
	GUI.color = oldColor;
}

//Draw the leftWing texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_leftWing( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	
	GUI.DrawTexture (new Rect( leftWing_x+offsetX, leftWing_y+offsetY, leftWing_width, leftWing_height), leftWing);
	GUI.color = oldColor;
}

//Draw the background texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_background( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	
	GUI.DrawTexture (new Rect( background_x+offsetX, background_y+offsetY, background_width, background_height), background);
	GUI.color = oldColor;
}

//Draw the head texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_head( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	
	GUI.DrawTexture (new Rect( head_x+offsetX, head_y+offsetY, head_width, head_height), head);
	GUI.color = oldColor;
}

//Draw the lameBelow texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_lameBelow( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	
	GUI.DrawTexture (new Rect( lameBelow_x+offsetX, lameBelow_y+offsetY, lameBelow_width, lameBelow_height), lameBelow);
	GUI.color = oldColor;
}

//Draw the topWorldSelected texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_topWorldSelected( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	
	GUI.DrawTexture (new Rect( topWorldSelected_x+offsetX, topWorldSelected_y+offsetY, topWorldSelected_width, topWorldSelected_height), topWorldSelected);
	GUI.color = oldColor;
}

//Draw the topWorldHover texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_topWorldHover( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	
	GUI.DrawTexture (new Rect( topWorldHover_x+offsetX, topWorldHover_y+offsetY, topWorldHover_width, topWorldHover_height), topWorldHover);
	GUI.color = oldColor;
}

/// <summary>
/// Acts as a button. It draws on Repaint and reports a click on MouseDown. It returns true only
/// during the left-button MouseDown event that lands inside the element, and false on every other
/// event.
/// </summary>
public static bool button_topWorldHover( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	// A control ID is taken on every event, not only on clicks, so the IDs of later IMGUI controls
	// stay the same across Layout, Repaint and input passes.
	int controlID = GUIUtility.GetControlID(FocusType.Passive);
	var currentEventType = Event.current.GetTypeForControl(controlID);
	bool ret = false;
	if (currentEventType == EventType.Repaint) {
		draw_topWorldHover(offsetX,offsetY, alpha, r, g, b);
	} else if (currentEventType == EventType.MouseDown) {
		// The hit test uses topWorldHover_rect, while drawing uses the separate _x, _y, _width and
		// _height fields. Changing one set does not move the other.
		Rect hitTestRect2 = topWorldHover_rect;
		// Adds the same offset used for drawing so the clickable area follows the drawn image. For
		// example, offsetX=10 moves the area to x=1539..1624.
		hitTestRect2.x+=offsetX;
		hitTestRect2.y+=offsetY;
		// Button 0 is the left mouse button. The point comes from GameCursor.position, not
		// Event.current.mousePosition, so both must use the same coordinate space as the rects.
		if (Event.current.button == 0 && hitTestRect2.Contains(GameCursor.position)) {
			ret = true;
			// Sets GUI.changed so callers using GUI.changed or EditorGUI-style change checks see
			// the click.
			GUI.changed=true;
			// Consuming the event stops controls handled later in the same pass from also reacting
			// to this click.
			Event.current.Use();
		}
	}
	return ret;
}

//Draw the topWorld texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_topWorld( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	
	GUI.DrawTexture (new Rect( topWorld_x+offsetX, topWorld_y+offsetY, topWorld_width, topWorld_height), topWorld);
	GUI.color = oldColor;
}

//Draw the topFriendsSelected texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_topFriendsSelected( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	
	GUI.DrawTexture (new Rect( topFriendsSelected_x+offsetX, topFriendsSelected_y+offsetY, topFriendsSelected_width, topFriendsSelected_height), topFriendsSelected);
	GUI.color = oldColor;
}

//Draw the topFriends texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_topFriends( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	
	GUI.DrawTexture (new Rect( topFriends_x+offsetX, topFriends_y+offsetY, topFriends_width, topFriends_height), topFriends);
	GUI.color = oldColor;
}

//Draw the topFriendsHover texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_topFriendsHover( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	
	GUI.DrawTexture (new Rect( topFriendsHover_x+offsetX, topFriendsHover_y+offsetY, topFriendsHover_width, topFriendsHover_height), topFriendsHover);
	GUI.color = oldColor;
}

/// <summary>
/// Works like button_topWorldHover, but for the friends tab. It returns true only on a left-button
/// MouseDown inside the element.
/// </summary>
public static bool button_topFriendsHover( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	int controlID = GUIUtility.GetControlID(FocusType.Passive);
	var currentEventType = Event.current.GetTypeForControl(controlID);
	bool ret = false;
	if (currentEventType == EventType.Repaint) {
		draw_topFriendsHover(offsetX,offsetY, alpha, r, g, b);
	} else if (currentEventType == EventType.MouseDown) {
		// The hit area comes from topFriendsHover_rect, not the draw fields. At zero offset it
		// covers x=1740..1835 and y=261..310.
		Rect hitTestRect2 = topFriendsHover_rect;
		hitTestRect2.x+=offsetX;
		hitTestRect2.y+=offsetY;
		if (Event.current.button == 0 && hitTestRect2.Contains(GameCursor.position)) {
			ret = true;
			GUI.changed=true;
			Event.current.Use();
		}
	}
	return ret;
}

//Draw the place3 texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_place3( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	
	GUI.DrawTexture (new Rect( place3_x+offsetX, place3_y+offsetY, place3_width, place3_height), place3);
	GUI.color = oldColor;
}

/// <summary>
/// Works like the other buttons, for the third-place image. It draws on Repaint and returns true on
/// a left click inside it.
/// </summary>
public static bool button_place3( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	int controlID = GUIUtility.GetControlID(FocusType.Passive);
	var currentEventType = Event.current.GetTypeForControl(controlID);
	bool ret = false;
	if (currentEventType == EventType.Repaint) {
		draw_place3(offsetX,offsetY, alpha, r, g, b);
	} else if (currentEventType == EventType.MouseDown) {
		// At zero offset the hit area spans x=1527..1549 and y=418..452. Contains includes the
		// left and top edges but excludes the right and bottom ones.
		Rect hitTestRect2 = place3_rect;
		hitTestRect2.x+=offsetX;
		hitTestRect2.y+=offsetY;
		if (Event.current.button == 0 && hitTestRect2.Contains(GameCursor.position)) {
			ret = true;
			GUI.changed=true;
			Event.current.Use();
		}
	}
	return ret;
}

//Draw the place2 texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_place2( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	
	GUI.DrawTexture (new Rect( place2_x+offsetX, place2_y+offsetY, place2_width, place2_height), place2);
	GUI.color = oldColor;
}

/// <summary>
/// Works like the other buttons, for the second-place image.
/// </summary>
public static bool button_place2( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	int controlID = GUIUtility.GetControlID(FocusType.Passive);
	var currentEventType = Event.current.GetTypeForControl(controlID);
	bool ret = false;
	if (currentEventType == EventType.Repaint) {
		draw_place2(offsetX,offsetY, alpha, r, g, b);
	} else if (currentEventType == EventType.MouseDown) {
		// At zero offset the hit area spans x=1522..1551 and y=374..408.
		Rect hitTestRect2 = place2_rect;
		hitTestRect2.x+=offsetX;
		hitTestRect2.y+=offsetY;
		if (Event.current.button == 0 && hitTestRect2.Contains(GameCursor.position)) {
			ret = true;
			GUI.changed=true;
			Event.current.Use();
		}
	}
	return ret;
}

//Draw the place1 texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_place1( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	
	GUI.DrawTexture (new Rect( place1_x+offsetX, place1_y+offsetY, place1_width, place1_height), place1);
	GUI.color = oldColor;
}

/// <summary>
/// Works like the other buttons, for the first-place image.
/// </summary>
public static bool button_place1( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	int controlID = GUIUtility.GetControlID(FocusType.Passive);
	var currentEventType = Event.current.GetTypeForControl(controlID);
	bool ret = false;
	if (currentEventType == EventType.Repaint) {
		draw_place1(offsetX,offsetY, alpha, r, g, b);
	} else if (currentEventType == EventType.MouseDown) {
		// At zero offset the hit area spans x=1522..1551 and y=331..365. Called with offsetX=10
		// and offsetY=5, it moves to x=1532..1561 and y=336..370.
		Rect hitTestRect2 = place1_rect;
		hitTestRect2.x+=offsetX;
		hitTestRect2.y+=offsetY;
		if (Event.current.button == 0 && hitTestRect2.Contains(GameCursor.position)) {
			ret = true;
			GUI.changed=true;
			Event.current.Use();
		}
	}
	return ret;
}

//Draw the scoreTime_area texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_scoreTime_area( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	// This area has no texture. It is drawn as an empty GUI.Box in the current skin so its place
	// in the layout can be seen.
	GUI.Box(new Rect( scoreTime_area_x+offsetX, scoreTime_area_y+offsetY, scoreTime_area_width, scoreTime_area_height), "");
	GUI.color = oldColor;
}

//Draw the scoreName_area texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_scoreName_area( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	// Like the other areas, this draws only an empty box. Text meant for it has to be drawn
	// separately with the same rect.
	GUI.Box(new Rect( scoreName_area_x+offsetX, scoreName_area_y+offsetY, scoreName_area_width, scoreName_area_height), "");
	GUI.color = oldColor;
}

//Draw the scoreNumber_area texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_scoreNumber_area( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	GUI.Box(new Rect( scoreNumber_area_x+offsetX, scoreNumber_area_y+offsetY, scoreNumber_area_width, scoreNumber_area_height), "");
	GUI.color = oldColor;
}

//Draw the scoreRect_area texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_scoreRect_area( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	// This box spans the whole score row (x=1519..1834), covering the number, name and time areas
	// drawn just before it.
	GUI.Box(new Rect( scoreRect_area_x+offsetX, scoreRect_area_y+offsetY, scoreRect_area_width, scoreRect_area_height), "");
	GUI.color = oldColor;
}

//Draw the scoreHighlight texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_scoreHighlight( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	
	// It sits one pixel lower than scoreRect_area (y=321 vs 320) and has the same width and
	// height.
	GUI.DrawTexture (new Rect( scoreHighlight_x+offsetX, scoreHighlight_y+offsetY, scoreHighlight_width, scoreHighlight_height), scoreHighlight);
	GUI.color = oldColor;
}

//Draw the levelNumber_area texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_levelNumber_area( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	// Like the other areas, this draws an empty box as a placeholder.
	GUI.Box(new Rect( levelNumber_area_x+offsetX, levelNumber_area_y+offsetY, levelNumber_area_width, levelNumber_area_height), "");
	GUI.color = oldColor;
}

//Draw the levelName_area texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_levelName_area( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	GUI.Box(new Rect( levelName_area_x+offsetX, levelName_area_y+offsetY, levelName_area_width, levelName_area_height), "");
	GUI.color = oldColor;
}

//Draw the playSymbol texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_playSymbol( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	
	GUI.DrawTexture (new Rect( playSymbol_x+offsetX, playSymbol_y+offsetY, playSymbol_width, playSymbol_height), playSymbol);
	GUI.color = oldColor;
}

//Draw the playHighlight texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_playHighlight( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	
	GUI.DrawTexture (new Rect( playHighlight_x+offsetX, playHighlight_y+offsetY, playHighlight_width, playHighlight_height), playHighlight);
	GUI.color = oldColor;
}

//Draw the playSelectedHighlight texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_playSelectedHighlight( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	
	GUI.DrawTexture (new Rect( playSelectedHighlight_x+offsetX, playSelectedHighlight_y+offsetY, playSelectedHighlight_width, playSelectedHighlight_height), playSelectedHighlight);
	GUI.color = oldColor;
}

//Draw the replayHint texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_replayHint( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	
	GUI.DrawTexture (new Rect( replayHint_x+offsetX, replayHint_y+offsetY, replayHint_width, replayHint_height), replayHint);
	GUI.color = oldColor;
}

//Draw the tape texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_tape( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	
	GUI.DrawTexture (new Rect( tape_x+offsetX, tape_y+offsetY, tape_width, tape_height), tape);
	GUI.color = oldColor;
}

//Draw the replayHintLocked texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_replayHintLocked( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	
	GUI.DrawTexture (new Rect( replayHintLocked_x+offsetX, replayHintLocked_y+offsetY, replayHintLocked_width, replayHintLocked_height), replayHintLocked);
	GUI.color = oldColor;
}

//Draw the replayLockSkull texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_replayLockSkull( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	
	GUI.DrawTexture (new Rect( replayLockSkull_x+offsetX, replayLockSkull_y+offsetY, replayLockSkull_width, replayLockSkull_height), replayLockSkull);
	GUI.color = oldColor;
}

//Draw the leaderboardTitle texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_leaderboardTitle( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	
	GUI.DrawTexture (new Rect( leaderboardTitle_x+offsetX, leaderboardTitle_y+offsetY, leaderboardTitle_width, leaderboardTitle_height), leaderboardTitle);
	GUI.color = oldColor;
}

//Draw the hardcore texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_hardcore( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	
	GUI.DrawTexture (new Rect( hardcore_x+offsetX, hardcore_y+offsetY, hardcore_width, hardcore_height), hardcore);
	GUI.color = oldColor;
}

//Draw the replayLockText_area texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_replayLockText_area( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	// Like the other areas, this draws an empty box as a placeholder.
	GUI.Box(new Rect( replayLockText_area_x+offsetX, replayLockText_area_y+offsetY, replayLockText_area_width, replayLockText_area_height), "");
	GUI.color = oldColor;
}

//Draw the replayLockValue_area texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_replayLockValue_area( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	GUI.Box(new Rect( replayLockValue_area_x+offsetX, replayLockValue_area_y+offsetY, replayLockValue_area_width, replayLockValue_area_height), "");
	GUI.color = oldColor;
}

//Draw the replayHintAlt texture
	//pivot: center
	//rotation: 0
	//origin: left top
public static void draw_replayHintAlt( float offsetX=0f, float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f) {
	var oldColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	
	GUI.DrawTexture (new Rect( replayHintAlt_x+offsetX, replayHintAlt_y+offsetY, replayHintAlt_width, replayHintAlt_height), replayHintAlt);
	GUI.color = oldColor;
}


    //Draw all the texture, without buttons
	//Pelbeto documentName: Leaderboard
	//Pelbeto documentWidth: 2200
	//Pelbeto documentHeight: 1080
public static void draw_document( ) {
	// Elements are drawn in call order, so each one covers those drawn before it; keep the wings
	// and background first and the title and overlays after.
	draw_rightWing(0, 0, 1, 1, 1, 1);
	draw_leftWing(0, 0, 1, 1, 1, 1);
	draw_background(0, 0, 1, 1, 1, 1);
	draw_head(0, 0, 1, 1, 1, 1);
	draw_lameBelow(0, 0, 1, 1, 1, 1);
	draw_topWorldSelected(0, 0, 1, 1, 1, 1);
	draw_topWorldHover(0, 0, 1, 1, 1, 1);
	draw_topWorld(0, 0, 1, 1, 1, 1);
	draw_topFriendsSelected(0, 0, 1, 1, 1, 1);
	draw_topFriends(0, 0, 1, 1, 1, 1);
	draw_topFriendsHover(0, 0, 1, 1, 1, 1);
	draw_place3(0, 0, 1, 1, 1, 1);
	draw_place2(0, 0, 1, 1, 1, 1);
	draw_place1(0, 0, 1, 1, 1, 1);
	draw_scoreTime_area(0, 0, 1, 1, 1, 1);
	draw_scoreName_area(0, 0, 1, 1, 1, 1);
	draw_scoreNumber_area(0, 0, 1, 1, 1, 1);
	draw_scoreRect_area(0, 0, 1, 1, 1, 1);
	draw_scoreHighlight(0, 0, 1, 1, 1, 1);
	draw_levelNumber_area(0, 0, 1, 1, 1, 1);
	draw_levelName_area(0, 0, 1, 1, 1, 1);
	draw_playSymbol(0, 0, 1, 1, 1, 1);
	draw_playHighlight(0, 0, 1, 1, 1, 1);
	draw_playSelectedHighlight(0, 0, 1, 1, 1, 1);
	draw_replayHint(0, 0, 1, 1, 1, 1);
	draw_tape(0, 0, 1, 1, 1, 1);
	draw_replayHintLocked(0, 0, 1, 1, 1, 1);
	draw_replayLockSkull(0, 0, 1, 1, 1, 1);
	draw_leaderboardTitle(0, 0, 1, 1, 1, 1);
	draw_hardcore(0, 0, 1, 1, 1, 1);
	draw_replayLockText_area(0, 0, 1, 1, 1, 1);
	draw_replayLockValue_area(0, 0, 1, 1, 1, 1);
	draw_replayHintAlt(0, 0, 1, 1, 1, 1);
}

}
