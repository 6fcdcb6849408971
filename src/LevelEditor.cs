/*
 * Runs a Unity level editor whose model, levelData, is a list of EdObjectData records mirrored by
 * same-named children of the level object, and most lookups join the two by name. Start builds the
 * palette, icon cache, metadata and the undo and redo rings, then loads a level or an empty
 * default. Update switches each frame between the camera tween, escape dialogs, settings, help,
 * screenshot-camera mode and normal editing with placement, selection, dragging, nudging,
 * rotation, deletion and undo. OnGUI draws the panels and edits levelData directly, and each
 * committed change pushes a deep copy onto the undo ring.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;
using System.Linq;
using Battlehub.RTHandles;
using UnityEngine;
using UnityEngine.SceneManagement;
using Debug = UnityEngine.Debug;

public partial class LevelEditor : MonoBehaviour
{
    /// <summary>
    /// Grid plane used as the placement surface; its texture tiling follows the chosen cell size
    /// and its height follows the scroll wheel.
    /// </summary>
    public GameObject grid;

    /// <summary>
    /// Parent of every edited object; only its direct children count as level objects, and raycast
    /// hits are climbed up to that depth.
    /// </summary>
    public GameObject level;

    /// <summary>
    /// Parent for selection and hover highlight copies, kept apart from level so loops over level
    /// children never meet highlights and they never get records in levelData.
    /// </summary>
    public GameObject selectionContainer;

    /// <summary>
    /// Capacity of both undo and redo rings: at most 20 snapshots are kept, and pushing a 21st
    /// overwrites the oldest.
    /// </summary>
    private int stackSize = 20;

    /// <summary>
    /// Ring of LevelData snapshots whose top is always the current state; undo only pops while more
    /// than one entry remains, so the base state stays.
    /// </summary>
    private LevelDataStack undoStack;

    /// <summary>
    /// Receives states popped by undo; addLevelStateToStack empties it, so redo is only possible
    /// until the next committed change.
    /// </summary>
    private LevelDataStack redoStack;

    /// <summary>
    /// While set, Update skips all editing input and OnGUI draws the level settings panel instead
    /// of the palette.
    /// </summary>
    private bool displayLevelSettings;

    /// <summary>
    /// Save and discard dialog, opened by Escape when there is nothing left to cancel.
    /// </summary>
    private bool escapeMenuActive;

    /// <summary>
    /// Discard confirmation reached from the escape dialog; Escape or Cancel here returns to the
    /// first dialog rather than closing everything.
    /// </summary>
    private bool escapeMenuActive2;

    private const int TAB_PLATFORMS = 0;

    private const int TAB_DEADLY = 1;

    private const int TAB_MISC = 2;

    /// <summary>
    /// Current selection, kept index-aligned with selectedEdObjectsHighlights, so every insert or
    /// removal must touch both lists at the same index.
    /// </summary>
    private List<GameObject> selectedEdObjects;

    /// <summary>
    /// Highlight clones under selectionContainer, one per selected object at the same index.
    /// </summary>
    private List<GameObject> selectedEdObjectsHighlights;

    /// <summary>
    /// Preview instance that follows the cursor while painting; it lives under level on the Ignore
    /// Raycast layer, has no record in levelData, and each left click places a copy of it.
    /// </summary>
    private GameObject edObjectToPaint;

    /// <summary>
    /// Frame of the palette click that armed painting; placement requires a later frame so the
    /// arming click does not also place.
    /// </summary>
    private int edObjectToPaintFrame;

    /// <summary>
    /// Palette item chosen in OnGUI and consumed by the next Update, which instantiates the preview
    /// and resets this to -1.
    /// </summary>
    private int edObjectIndexToPlace;

    /// <summary>
    /// Palette group of edObjectIndexToPlace, an index into edObjectNames.
    /// </summary>
    private int edObjectGroupToPlace;

    /// <summary>
    /// Frames left in the running rotation; R sets it to 9 and updateEdObjectRotation counts down,
    /// pushing one snapshot when it reaches zero.
    /// </summary>
    private int edObjectRotateCount;

    /// <summary>
    /// Axis code of the running rotation: 1 turns about world forward (z), 2 about world right (x),
    /// 3 about world up (y).
    /// </summary>
    private int edObjectRotation;

    /// <summary>
    /// Object under the cursor this frame, climbed to the direct child of level, or to the scene
    /// root for other hits; null when the ray hits nothing.
    /// </summary>
    private GameObject hitEdObject;

    /// <summary>
    /// Layer mask for the cursor ray: -5 sets every bit except bit 2 (value 4), the built-in Ignore
    /// Raycast layer, so the paint preview is never hit.
    /// </summary>
    private int raycastLayerMask;

    /// <summary>
    /// Camera rig found by name: yaw is applied to this root and pitch to its first child.
    /// </summary>
    private GameObject cameraRoot;

    /// <summary>
    /// Static so it survives scene reloads; Start restores it after a play-test, and the extra
    /// panel spawns its items at this point.
    /// </summary>
    private static Vector3 cameraPosition = Vector3.zero;

    /// <summary>
    /// Accumulated pitch in degrees, clamped to ±89 in updateCamera and applied negated to the
    /// child's local x angle.
    /// </summary>
    private float rotationY;

    /// <summary>
    /// Holds only the latest yaw delta; updateCamera overwrites it on each look frame and applies
    /// it incrementally with Rotate.
    /// </summary>
    private float rotationX;

    /// <summary>
    /// Last root rotation, static so the view can be restored in Start when returning from a
    /// play-test.
    /// </summary>
    private static Quaternion cameraRootRot = Quaternion.identity;

    /// <summary>
    /// Child counterpart of cameraRootRot, restored alongside it.
    /// </summary>
    private static Quaternion cameraChildRot = Quaternion.identity;

    /// <summary>
    /// True while a left-button drag started on the position gizmo; PositionGizmo.OnBeginDrag
    /// decides this on the press.
    /// </summary>
    private bool isDragging;

    /// <summary>
    /// Cursor position at the right-button press, compared with later positions to tell a click
    /// from a camera drag.
    /// </summary>
    private Vector3 cursorPositionOnRightClick;

    /// <summary>
    /// Set once the right button has moved more than 6 pixels from the press point; only then does
    /// updateCamera rotate, and only when unset does the release deselect.
    /// </summary>
    private bool cursorRightClickLocked;

    /// <summary>
    /// Selectable cell sizes from coarse to fine; EffectiveGridSize must equal one of them within
    /// 0.01, or indexOfFloat returns -1.
    /// </summary>
    private float[] gridSizes = new float[8] { 4f, 2f, 1f, 0.5f, 0.25f, 0.125f, 0.025f, 0.005f };

    /// <summary>
    /// Texture tiling for the cell size at the same index; every pair multiplies to 1000 (4 × 250,
    /// 0.005 × 200000), so the drawn lines stay matched to the cell size.
    /// </summary>
    private float[] gridScales = new float[8] { 250f, 500f, 1000f, 2000f, 4000f, 8000f, 40000f, 200000f };

    /// <summary>
    /// Grid position, static across reloads and reset to zero on exit to the main menu; Start only
    /// applies it when nonzero.
    /// </summary>
    private static Vector3 gridPosition = Vector3.zero;

    /// <summary>
    /// Per-step nudge vector built from the arrow and 1/2 keys in units of 0.1 cells; zero means no
    /// nudge is active.
    /// </summary>
    private Vector3 moveSelectedDirection;

    /// <summary>
    /// Time of the last nudge step, or -1 when idle; set one interval in the past on a key press so
    /// the first step is immediate.
    /// </summary>
    private float movedSelectedTime;

    /// <summary>
    /// Seconds between repeated nudge steps while an arrow key is held.
    /// </summary>
    private float moveSelectedTimeInterval = 0.15f;

    /// <summary>
    /// Which arrow started the current nudge; only one can be set, since a new arrow is accepted
    /// only while no nudge runs, and releasing it ends the nudge.
    /// </summary>
    private bool leftKeyDown;

    private bool rightKeyDown;

    private bool upKeyDown;

    private bool downKeyDown;

    /// <summary>
    /// Units per second for the focus tween, set by moveCamera to five times the distance to the
    /// target.
    /// </summary>
    private float cameraMoveSpeed;

    /// <summary>
    /// End point of the focus tween: above the target and short of it.
    /// </summary>
    private Vector3 cameraMovePosition;

    /// <summary>
    /// Point the camera turns to face when the focus tween arrives.
    /// </summary>
    private Vector3 cameraLookPosition;

    /// <summary>
    /// While set, Update runs only the focus tween and ignores other input.
    /// </summary>
    private bool movingCameraTowardsTarget;

    /// <summary>
    /// Set by exitToMainMenu; Update loads the main menu once the outro transition has ended.
    /// </summary>
    private bool goToMainMenuSignal;

    /// <summary>
    /// Mode in which the user flies the camera to choose the stored preview pose; Return saves it
    /// into levelData and Escape leaves without saving.
    /// </summary>
    private bool adjustingSSCamera;

    /// <summary>
    /// -1 while the help page is hidden, otherwise the frame it opened on; any key or click on
    /// another frame closes it.
    /// </summary>
    private int displayingHelp = -1;

    /// <summary>
    /// Trigger whose targets are being picked; while set, hovering highlights candidates and a left
    /// click adds one.
    /// </summary>
    private GameObject edObjectLookingForTarget;

    /// <summary>
    /// Frame the picking mode began, so the click that started it is not taken as a pick.
    /// </summary>
    private int startLookingForTargetFrame;

    /// <summary>
    /// Hover highlight in picking mode, named after the hovered object plus -highlight so Update
    /// can tell when the hover moves to another object.
    /// </summary>
    private GameObject hitEdObjectHighlight;

    /// <summary>
    /// Editable level model; scene objects are rebuilt from it on load and undo, and it is what
    /// gets saved.
    /// </summary>
    private LevelData levelData;

    /// <summary>
    /// Per-prefab property definitions parsed from LevelEditor/EdObjectsMetadata; they supply
    /// initial property values and the inspector rows.
    /// </summary>
    private EdObjectsMetadata edObjectsMetadata;

    /// <summary>
    /// Screen rects that count as UI for clickedOnUI, so clicks there do not deselect.
    /// </summary>
    private Rect[] uiWindows;

    /// <summary>
    /// Root holding the instantiated environment and effects; rebuilt by updateEnvironment and
    /// shown or hidden by toggleEnvironment.
    /// </summary>
    private GameObject environmentContainer;

    /// <summary>
    /// Environment visibility toggled by Tab, static across reloads and reset to true on exit.
    /// </summary>
    private static bool environmentVisible = true;

    /// <summary>
    /// Recomputed at the top of every Update; OnGUI reads it for the play button, the save buttons
    /// and the single-character rule.
    /// </summary>
    private LevelValidationResult validationResult;
    /// <summary>
    /// Resource path typed into the custom item field of the extra panel; it goes straight to
    /// Resources.Load.
    /// </summary>
    private string StringItems = "PATH/ID";
    /// <summary>
    /// Name given to the custom item's preview, and so the prefab key it is placed under.
    /// </summary>
    private string StringItems2 = "ID";
    public string Converter = "";
    private char FloatItems;
    /// <summary>
    /// Set by OnGUI while the cursor is over the palette scroller; Update consumes it once to
    /// scroll the palette by the wheel delta.
    /// </summary>
    private bool enableScroll = false;
    /// <summary>
    /// World filter chosen by the DLC checkboxes: 0 shows all, 1 hides objects with Visibility 2, 2
    /// hides those with Visibility 1; play is blocked unless it is 0.
    /// </summary>
    private int visibility = 0;
    /// <summary>
    /// Tab flags of the extra panel: Lee1 shows Main, Lee3 shows Location and Lee2 shows Info; each
    /// tab button sets exactly one of them.
    /// </summary>
    private bool Lee1 = false;
    private bool Lee2 = false;
    private bool Lee3 = false;
    /// <summary>
    /// Captions of the extra panel's tab buttons, rewritten on each draw so the active tab's
    /// caption is orange.
    /// </summary>
    private static string StringMenu1;
    private static string StringMenu2;
    private static string StringMenu3;
    /// <summary>
    /// Palette groups of prefab names; the group index matches Strings.UI.objectGroups and
    /// edObjectIcons, names with the ED_ prefix load from LevelEditor/Props/ and others from
    /// Props/, and Start may remove three entries from group 4.
    /// </summary>
    string[][] edObjectNames = new string[][] {
		new string[] {
			"ED_Character",
			"ED_Gate",
			"ED_Taunt",
			"BaconStrip",
			"seumgift"
		},
		new string[] {
			"ED_PlatformAllEdges",
			"PlatformOneEdge",
			"PlatformTwoEdgesCorner",
			"PlatformTwoEdges",
			"PlatformThreeEdges",
			"PlatformNoEdges",
			"ED_MovingPlatformAllEdges",
			"MovingPlatformOneEdge",
			"MovingPlatformTwoEdgesCorner",
			"MovingPlatformTwoEdges",
			"MovingPlatformThreeEdges",
			"MovingPlatformNoEdges",
			"ED_Wall",
			"ED_WallThinner",
			"ED_WallHalf",
			"ED_WallCracked",
			"ED_GhostPlatform",
			"ED_Cage",
			"ED_CageDoor",
			"sawbigblend",
			"sawblend"
		},
		new string[] {
			"ED_SpikesStatic",
			"ED_SpikesAnimated",
			"WallSpikes",
			"WallSpikes2x2",
			"WallSpikes4x4",
			"ED_Axe",
			"ED_Mine",
			"ED_Saw",
			"ED_SawBig",
			"ED_DartGun",
			"crusher"
		},
		new string[] {
			"ED_Trigger",
			"ED_RingTrigger",
			"ED_BounceSpeaker",
			"ED_SpeedCapsule"
		},
		new string[] {
			"ED_PowerupTeleport",
			"ED_PowerupGravity",
			"ED_PowerupSplit",
			"ED_PowerupSpawningPlatform",
			"ED_PowerupRoar",
			"ED_PowerupRocket",
			"ED_PowerupFlip",
			"ED_PowerUpStand",
			"ED_PowerupRemover",
			"removepowerupplane"
		},
		new string[] {
			"ChurchTower",
			"ArchColumn",
			"ArchMiddle",
			"RoofArch",
			"SupportArch",
			"supportarchblend",
			"WallColumn",
			"WallPillar1",
			"WallPillar2",
			"WallPillar3",
			"Window1",
			"Window2",
			"Window3",
			"seumpeak",
			"sign",
			"sign1",
			"sign2",
			"sign3",
			"ghostplatformmesh",
			"spawningplatformmesh",
			"axeblend"
		},
		new string[] {
			"Flag",
			"FlagSmall",
			"Torch",
			"WallBowlBLood",
			"WallCandleHolder1",
			"WallCandleHolder2",
			"WallCandleHolder3",
			"WallChain1",
			"WallChain2",
			"WallLoop",
			"WallFence1",
			"WallFence2",
			"WallFence3",
			"wallStoneCube1",
			"wallStoneCube2",
			"tombsignlevel1",
			"tombsignlevel2",
			"tombsignlevel3",
			"tombsignlevel4",
			"tombsignlevel5",
			"tombsignlevel6",
			"tombsignlevel7",
			"tombsignlevel8"
		},
		new string[] {
			"WallCorner1",
			"WallCorner2",
			"WallCorner3",
			"WallCorner4",
			"WallCornerBowl1",
			"WallCornerBowl2",
			"WallCornerCube1",
			"WallCornerCube2"
		},
		new string[] {
			"Chain",
			"chainblend",
			"ChainLong",
			"chainlongblend",
			"Chandelier1",
			"Chandelier2",
			"Dungeon1",
			"Dungeon2",
			"vodka",
			"vodkamesh",
			"WallSign",
			"SkullCandle",
			"Skeleton",
			"projectileplatform",
			"projectileteleport",
			"PowerupRocketBlend",
			"PowerupTeleportBlend",
			"OldBeer2",
			"oldBeer1",
			"gib7",
			"gib6",
			"gib5",
			"gib4",
			"gib3",
			"gib2",
			"gib1",
			"smallrock",
			"tauntblend",
			"BaconStripmesh",
			"seumgiftmesh",
			"pokeball",
			"pokeballmesh"
		}
	};

    /// <summary>
    /// Labels for the per-object Visibility checkboxes, indexed by the Visibility value 0, 1 or 2.
    /// </summary>
    private string[] edObjectVisibility;

    /// <summary>
    /// Labels for the world filter checkboxes, indexed like visibility.
    /// </summary>
    private string[] worldVisibility;

    /// <summary>
    /// Icon textures parallel to edObjectNames; static, and built once by the first Start that
    /// finds it null.
    /// </summary>
    private static Texture2D[][] edObjectIcons;

    /// <summary>
    /// Vertical scroll of the palette, clamped in OnGUI to the content height minus the scroller
    /// height.
    /// </summary>
    private static Vector2 scrollPosition = Vector2.zero;

    /// <summary>
    /// Palette columns; both the icon layout and the iconRows count use it.
    /// </summary>
    private static int iconPerRow = 4;

    /// <summary>
    /// Icon rows over all groups, counted while the icons load: a group of 21 icons starts rows at
    /// indices 0, 4, 8, 12, 16 and 20, adding 6; it sizes the scroll view.
    /// </summary>
    private static int iconRows = 0;

    /// <summary>
    /// Per-prefab placement tweaks used by raycastAndPositionEdObject: a listed prefab ignores its
    /// collider size, adds position turned by the preview's rotation, and with matchRotation faces
    /// the snapped surface normal turned by rotation.
    /// </summary>
    private static Dictionary<string, Offset> offsets = new Dictionary<string, Offset> {
		{
			"ArchColumn",
			new Offset(new Vector3(0f, -4f, 0f), Quaternion.identity)
		},
		{
			"ArchMiddle",
			new Offset(new Vector3(0f, -4f, 0f), Quaternion.identity)
		},
		{
			"RoofArch",
			new Offset(Vector3.zero, Quaternion.identity)
		},
		{
			"tombsignlevel1",
			new Offset(new Vector3(0f, 0f, 2f), Quaternion.identity)
		},
		{
			"tombsignlevel2",
			new Offset(new Vector3(0f, 0f, 2f), Quaternion.identity)
		},
		{
			"tombsignlevel3",
			new Offset(new Vector3(0f, 0f, 2f), Quaternion.identity)
		},
		{
			"tombsignlevel4",
			new Offset(new Vector3(0f, 0f, 2f), Quaternion.identity)
		},
		{
			"tombsignlevel5",
			new Offset(new Vector3(0f, 0f, 2f), Quaternion.identity)
		},
		{
			"tombsignlevel6",
			new Offset(new Vector3(0f, 0f, 2f), Quaternion.identity)
		},
		{
			"tombsignlevel7",
			new Offset(new Vector3(0f, 0f, 2f), Quaternion.identity)
		},
		{
			"tombsignlevel8",
			new Offset(new Vector3(0f, 0f, 2f), Quaternion.identity)
		},
		{
			"sign",
			new Offset(Vector3.zero, Quaternion.identity)
		},
		{
			"sign1",
			new Offset(Vector3.zero, Quaternion.identity)
		},
		{
			"sign2",
			new Offset(Vector3.zero, Quaternion.identity)
		},
		{
			"sign3",
			new Offset(Vector3.zero, Quaternion.identity)
		},
		{
			"SupportArch",
			new Offset(Vector3.zero, Quaternion.identity)
		},
		{
			"WallColumn",
			new Offset(Vector3.zero, Quaternion.identity)
		},
		{
			"WallPillar1",
			new Offset(Vector3.zero, Quaternion.identity)
		},
		{
			"seumpeak",
			new Offset(Vector3.zero, Quaternion.identity)
		},
		{
			"WallPillar2",
			new Offset(Vector3.zero, Quaternion.identity)
		},
		{
			"WallPillar3",
			new Offset(Vector3.zero, Quaternion.identity)
		},
		{
			"chainlongblend",
			new Offset(Vector3.zero, Quaternion.identity)
		},
		{
			"axeblend",
			new Offset(new Vector3(0f, 0f, 25f), Quaternion.identity)
		},
		{
			"Window1",
			new Offset(new Vector3(0f, 0f, -2f), Quaternion.Euler(-90f, 0f, 90f), true)
		},
		{
			"Window2",
			new Offset(new Vector3(0f, 0f, -2f), Quaternion.Euler(-90f, 0f, 90f), true)
		},
		{
			"Window3",
			new Offset(new Vector3(0f, 0f, 0f), Quaternion.Euler(-90f, 0f, 90f), true)
		},
		{
			"Flag",
			new Offset(new Vector3(0f, 0f, 0f), Quaternion.Euler(-90f, -90f, 90f), true)
		},
		{
			"FlagSmall",
			new Offset(new Vector3(0f, 0f, 0f), Quaternion.Euler(-90f, -90f, 90f), true)
		},
		{
			"Torch",
			new Offset(new Vector3(0f, 0f, 0f), Quaternion.Euler(-90f, 0f, 90f), true)
		},
		{
			"WallBowlBLood",
			new Offset(new Vector3(0f, 0f, 0f), Quaternion.Euler(-90f, 0f, 90f), true)
		},
		{
			"WallCandleHolder1",
			new Offset(new Vector3(0f, 0f, 0f), Quaternion.Euler(-90f, 0f, 90f), true)
		},
		{
			"WallCandleHolder2",
			new Offset(new Vector3(0f, 0f, 0f), Quaternion.Euler(-90f, 0f, 90f), true)
		},
		{
			"WallCandleHolder3",
			new Offset(new Vector3(0f, 0f, 0f), Quaternion.Euler(-90f, 0f, 90f), true)
		},
		{
			"WallChain1",
			new Offset(new Vector3(0f, 0f, 0f), Quaternion.Euler(-90f, -90f, 90f), true)
		},
		{
			"WallChain2",
			new Offset(new Vector3(0f, 0f, 0f), Quaternion.Euler(-90f, -90f, 90f), true)
		},
		{
			"WallLoop",
			new Offset(new Vector3(0f, 0f, 0f), Quaternion.Euler(-90f, -90f, 90f), true)
		},
		{
			"WallFence1",
			new Offset(new Vector3(2f, 0f, -0.5f), Quaternion.Euler(-90f, 0f, 90f), true)
		},
		{
			"WallFence2",
			new Offset(new Vector3(2f, 0f, -0.5f), Quaternion.Euler(-90f, 0f, 90f), true)
		},
		{
			"WallFence3",
			new Offset(new Vector3(2f, 0f, -0.5f), Quaternion.Euler(-90f, 0f, 90f), true)
		},
		{
			"WallCorner1",
			new Offset(new Vector3(2f, 0f, -2f), Quaternion.Euler(-90f, 0f, 90f), true)
		},
		{
			"WallCorner2",
			new Offset(new Vector3(2f, 0f, -2f), Quaternion.Euler(-90f, 0f, 90f), true)
		},
		{
			"WallCorner3",
			new Offset(new Vector3(2f, 0f, -2f), Quaternion.Euler(-90f, 0f, 90f), true)
		},
		{
			"WallCorner4",
			new Offset(new Vector3(2f, 0f, -2f), Quaternion.Euler(-90f, 0f, 90f), true)
		},
		{
			"WallCornerBowl1",
			new Offset(Vector3.zero, Quaternion.identity)
		},
		{
			"WallCornerBowl2",
			new Offset(Vector3.zero, Quaternion.identity)
		},
		{
			"WallCornerCube1",
			new Offset(Vector3.zero, Quaternion.identity)
		},
		{
			"WallCornerCube2",
			new Offset(Vector3.zero, Quaternion.identity)
		},
		{
			"Chain",
			new Offset(Vector3.zero, Quaternion.identity)
		},
		{
			"chainblend",
			new Offset(Vector3.zero, Quaternion.identity)
		},
		{
			"crusher",
			new Offset(Vector3.zero, Quaternion.identity)
		},
		{
			"ChainLong",
			new Offset(Vector3.zero, Quaternion.identity)
		},
		{
			"Chandelier1",
			new Offset(Vector3.zero, Quaternion.identity)
		},
		{
			"Chandelier2",
			new Offset(Vector3.zero, Quaternion.identity)
		},
		{
			"ChurchTower",
			new Offset(new Vector3(-0.4f, 0f, 0.4f), Quaternion.identity)
		},
		{
			"Dungeon1",
			new Offset(Vector3.zero, Quaternion.identity)
		},
		{
			"Dungeon2",
			new Offset(Vector3.zero, Quaternion.identity)
		},
		{
			"Skeleton",
			new Offset(Vector3.zero, Quaternion.identity)
		},
		{
			"SkullCandle",
			new Offset(Vector3.zero, Quaternion.identity)
		},
		{
			"ED_Axe",
			new Offset(new Vector3(0f, 0f, 27f), Quaternion.identity)
		}
	};

    /// <summary>
    /// Folder of the level being edited; when empty, saving picks a new Level_N folder under UGC
    /// and remembers it.
    /// </summary>
    private static string levelDirPath;

    /// <summary>
    /// Text shown by drawAnnouncement; announcementTime is when it was posted, or -1 when idle.
    /// </summary>
    private static string currentAnnouncement = string.Empty;

    private static float announcementTime = -1f;

    private string stringToEdit = "";

    /// <summary>
    /// GUI scale from the 1920 by 1080 reference layout to the current screen; 1280 by 720 gives
    /// 0.667 on both axes.
    /// </summary>
    private Vector3 scale;

    private float orginalWidth = 1920f;

    private float orginalHeight = 1080f;

    /// <summary>
    /// Text fields of the custom camera position in the Location tab, parsed into FloatTest1 to
    /// FloatTest3 when Set is pressed.
    /// </summary>
    private string StringTest2 = "20";

    private string StringTest1 = "0";

    private float FloatTest1;

    private float FloatTest2;

    private string StringTest3 = "0";

    private float FloatTest3;

    private char FloatItems2;

    /// <summary>
    /// When true, the extra panel is drawn; its toggle button flips it.
    /// </summary>
    private static bool Hide = false;

    /// <summary>
    /// Builds all editor state for a fresh scene. Order matters: metadata must be parsed before any
    /// loadLevel, because createLevelFromData reads it when upgrading version-0 levels, and the
    /// first snapshot is pushed only after levelData is final.
    /// </summary>
    private void Start()
    {
        // Sets up the shared cursor, UI layout and transition helpers before the first Update or
        // OnGUI uses them.
        Game.inFocus = true;
        GameCursor.init();
        LevelEditorPsd.init();
        LevelEditorHelpPsd.init();
        LevelEditorQuitDialogPsd.init();
        QuitDialogPsd.init();
        GameSettings.init();
        SeumUI.init();
        LevelTransition.init();
        // Creates the audio manager from its prefab only when no instance exists, then stops loops
        // and music carried over from the previous scene.
        if (AudioManager.instance == null)
        {
            global::UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Audio/AudioManager"));
        }
        AudioManager.stopLooped2DSounds();
        AudioManager.stopPlayingSoundtrack();
        OneLiners.changeState(OneLiners.State.LEVEL_EDITOR);

        // Restores normal time so deltaTime-driven camera movement and the tweens run.
        Time.timeScale = 1f;
        // Without the DLC, removes its three powerups from group 4. The new array is three
        // shorter, so each of the three names must occur exactly once in the group; of ten names,
        // seven remain.
        if (!Game.hasDLC(DLC.DRUNK_SIDE_OF_THE_MOON))
        {
            string[] array = new string[edObjectNames[4].Length - 3];
            int num = 0;
            for (int i = 0; i < edObjectNames[4].Length; i++)
            {
                string text = edObjectNames[4][i];
                if (text != "ED_PowerupRoar" && text != "ED_PowerupRocket" && text != "ED_PowerupFlip")
                {
                    array[num++] = edObjectNames[4][i];
                }
            }
            edObjectNames[4] = array;
        }
        // Both rings start empty at capacity 20 on every scene load.
        undoStack = new LevelDataStack();
        resetStack(undoStack, stackSize);
        redoStack = new LevelDataStack();
        resetStack(redoStack, stackSize);
        displayingHelp = -1;
        adjustingSSCamera = false;
        escapeMenuActive = false;
        escapeMenuActive2 = false;
        selectedEdObjects = new List<GameObject>();
        selectedEdObjectsHighlights = new List<GameObject>();
        edObjectToPaint = null;
        edObjectToPaintFrame = -1;
        edObjectIndexToPlace = -1;
        edObjectGroupToPlace = -1;
        edObjectRotateCount = 0;
        edObjectRotation = 0;
        hitEdObject = null;
        // All layers except Ignore Raycast; Update recomputes this on each editing frame.
        raycastLayerMask = -5;
        cameraRoot = GameObject.Find("CameraRoot");
        isDragging = false;
        // Zero means the static size was never set, so it falls back to 1 before its index is
        // looked up.
        if (PositionGizmo.EffectiveGridSize == 0f)
        {
            PositionGizmo.EffectiveGridSize = 1f;
        }
        // Looks up the tiling for the current cell size; 1 is at index 2, giving a texture scale
        // of 1000.
        int gridSizeIndex = indexOfFloat(gridSizes, PositionGizmo.EffectiveGridSize);
        grid.GetComponent<Renderer>().material.mainTextureScale = new Vector2(gridScales[gridSizeIndex], gridScales[gridSizeIndex]);
        // A zero position means nothing was stored, leaving the grid where the scene placed it.
        if (gridPosition != Vector3.zero)
        {
            grid.transform.position = gridPosition;
        }
        moveSelectedDirection = Vector3.zero;
        movedSelectedTime = -1f;
        moveSelectedTimeInterval = 0.15f;
        leftKeyDown = false;
        rightKeyDown = false;
        upKeyDown = false;
        downKeyDown = false;
        movingCameraTowardsTarget = false;
        displayLevelSettings = false;
        edObjectLookingForTarget = null;
        startLookingForTargetFrame = -1;
        // Clears level children and installs an empty default levelData, so later code always has
        // a model even when nothing is loaded.
        resetLevel();
        uiWindows = new Rect[1] { LevelEditorPsd.edObjects_panel_rect };
        // Textures load from Resources by name; most names map to leveleditor/icons/ plus the
        // name, and the chain below lists the names whose icon lives elsewhere.
        if (edObjectIcons == null)
        {
            edObjectIcons = new Texture2D[edObjectNames.Length][];
            for (int j = 0; j < edObjectNames.Length; j++)
            {
                string[] groupEdObjectNames = edObjectNames[j];
                edObjectIcons[j] = new Texture2D[groupEdObjectNames.Length];
                for (int k = 0; k < groupEdObjectNames.Length; k++)
                {
                    string edObjectName = groupEdObjectNames[k];
                    if (edObjectName == "tauntblend")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("resourcespsd/tauntsmall");
                    }
                    else if (edObjectName == "axeblend")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("leveleditor/icons/ed_axe");
                    }
                    else if (edObjectName == "crusher")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("timerneopsd/bladeleft");
                    }
                    else if (edObjectName == "chainblend")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/chainpart");
                    }
                    else if (edObjectName == "chainlongblend")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("levels/materials/chainpartN");
                    }
                    else if (edObjectName == "sign")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/signboard");
                    }
                    else if (edObjectName == "sign1")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/signboard1");
                    }
                    else if (edObjectName == "sign2")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/signboard2");
                    }
                    else if (edObjectName == "sign3")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/signboard3");
                    }
                    else if (edObjectName == "vodka")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("stripsprites/intropage3/panel1booze");
                    }
                    else if (edObjectName == "vodkamesh")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("stripsprites/intropage3/panel1booze");
                    }
                    else if (edObjectName == "ghostplatformmesh")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("leveleditor/icons/ed_ghostplatform");
                    }
                    else if (edObjectName == "spawningplatformmesh")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("leveleditor/icons/ed_ghostplatform");
                    }
                    else if (edObjectName == "seumgift")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("resourcespsd/presentSmall");
                    }
                    else if (edObjectName == "PowerupRocketBlend")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("character/materials/handflireball");
                    }
                    else if (edObjectName == "PowerupTeleportBlend")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("decals/fireballdecalstain");
                    }
                    else if (edObjectName == "sawbigblend")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("stripsprites/outro1page1/heavenlight");
                    }
                    else if (edObjectName == "sawblend")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("stripsprites/outro1page1/heavenlight");
                    }
                    else if (edObjectName == "seumgiftmesh")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("resourcespsd/presentanimation");
                    }
                    else if (edObjectName == "smallrock")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/ringmain");
                    }
                    else if (edObjectName == "pokeball")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/redcircle");
                    }
                    else if (edObjectName == "pokeballmesh")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/bubblehalo");
                    }
                    else if (edObjectName == "projectilerocket")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/poweruprocket");
                    }
                    else if (edObjectName == "supportarchblend")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("leveleditor/icons/supportarch");
                    }
                    else if (edObjectName == "OldBeer2")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("stripsprites/intropage2/2-background");
                    }
                    else if (edObjectName == "oldBeer1")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("stripsprites/intropage2/2-background");
                    }
                    else if (edObjectName == "gib7")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/gibbone");
                    }
                    else if (edObjectName == "gib6")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/gibbone");
                    }
                    else if (edObjectName == "gib5")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/gibbrain");
                    }
                    else if (edObjectName == "gib4")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/gibbrain");
                    }
                    else if (edObjectName == "gib3")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/gibribs");
                    }
                    else if (edObjectName == "gib2")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/gibribs");
                    }
                    else if (edObjectName == "gib1")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/gibribs");
                    }
                    else if (edObjectName == "BaconStripmesh")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("resourcespsd/baconSmall");
                    }
                    else if (edObjectName == "BaconStrip")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("resourcespsd/baconsmallhighlight");
                    }
                    else if (edObjectName == "WallSign")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/signboard");
                    }
                    else if (edObjectName == "projectileplatform")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/" + edObjectName);
                    }
                    else if (edObjectName == "projectileteleport")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/" + edObjectName);
                    }
                    else if (edObjectName == "tombsignlevel1")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/" + edObjectName);
                    }
                    else if (edObjectName == "wallStoneCube1")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("leveleditorpsd/edobjects_panel");
                    }
                    else if (edObjectName == "wallStoneCube2")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("levels/textures/platformtopcorners");
                    }
                    else if (edObjectName == "tombsignlevel2")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/" + edObjectName);
                    }
                    else if (edObjectName == "tombsignlevel3")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/" + edObjectName);
                    }
                    else if (edObjectName == "tombsignlevel4")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/" + edObjectName);
                    }
                    else if (edObjectName == "tombsignlevel5")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/" + edObjectName);
                    }
                    else if (edObjectName == "tombsignlevel6")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/" + edObjectName);
                    }
                    else if (edObjectName == "tombsignlevel7")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/" + edObjectName);
                    }
                    else if (edObjectName == "tombsignlevel8")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/textures/" + edObjectName);
                    }
                    else if (edObjectName == "WallSpikes")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/materials/" + edObjectName);
                    }
                    else if (edObjectName == "WallSpikes2x2")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/materials/WallSpikes");
                    }
                    else if (edObjectName == "removepowerupplane")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("hudpsd/portaloverlay");
                    }
                    else if (edObjectName == "seumpeak")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("environment/materials/h4flag");
                    }
                    else if (edObjectName == "WallSpikes4x4")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("props/materials/WallSpikes");
                    }
                    else if (edObjectName == "MovingPlatformOneEdge")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("levels/textures/platformgroundspecial");
                    }
                    else if (edObjectName == "MovingPlatformTwoEdgesCorner")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("levels/textures/platformgroundspecial");
                    }
                    else if (edObjectName == "MovingPlatformTwoEdges")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("levels/textures/platformgroundspecial");
                    }
                    else if (edObjectName == "MovingPlatformThreeEdges")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("levels/textures/platformgroundspecial");
                    }
                    else if (edObjectName == "MovingPlatformNoEdges")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("levels/textures/platformgroundspecial");
                    }
                    else if (edObjectName == "PlatformOneEdge")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("levels/textures/PlatformGround");
                    }
                    else if (edObjectName == "PlatformTwoEdgesCorner")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("levels/textures/PlatformGround");
                    }
                    else if (edObjectName == "PlatformTwoEdges")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("levels/textures/PlatformGround");
                    }
                    else if (edObjectName == "PlatformThreeEdges")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("levels/textures/PlatformGround");
                    }
                    else if (edObjectName == "PlatformNoEdges")
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("levels/textures/PlatformGround");
                    }
                    else
                    {
                        edObjectIcons[j][k] = Resources.Load<Texture2D>("leveleditor/icons/" + edObjectName);
                    }
                    // Counts one row each time a group starts a new row of iconPerRow icons.
                    if (k % iconPerRow == 0)
                    {
                        iconRows++;
                    }
                }
            }
        }
        // Must come before loadLevel, because the version-0 upgrade in createLevelFromData reads
        // this metadata.
        TextAsset textAsset = Resources.Load<TextAsset>("LevelEditor/EdObjectsMetadata");
        edObjectsMetadata = JsonUtility.FromJson<EdObjectsMetadata>(textAsset.text);
        // Workshop entry: loads the level file from that folder, remembers the folder so saving
        // writes back there, and clears the signal so a scene reload does not load it again.
        if (!string.IsNullOrEmpty(Workshop.levelEditorLoadSignal))
        {
            string path = global::System.IO.Path.Combine(Workshop.levelEditorLoadSignal, "Content/Level.sap");
            levelDirPath = Workshop.levelEditorLoadSignal;
            Workshop.levelEditorLoadSignal = string.Empty;
            loadLevel(path);
        }
        else if (Game.startedFrom == StartedFrom.LEVEL_EDITOR && !string.IsNullOrEmpty(Game.loadCustomLevelPath))
        {
            loadLevel(Game.loadCustomLevelPath);
            Game.loadCustomLevelPath = string.Empty;
            if (cameraPosition != Vector3.zero)
            {
                cameraRoot.transform.position = cameraPosition;
            }
            if (cameraRootRot != Quaternion.identity || cameraChildRot != Quaternion.identity)
            {
                cameraRoot.transform.rotation = cameraRootRot;
                cameraRoot.transform.GetChild(0).rotation = cameraChildRot;
            }
        }
        else if (UnityEngine.Random.Range(0f, 1f) < 0.5f)
        {
            OneLiners.speakRandom(OneLiners.marty.imMakingGoodLevel);
        }
        else
        {
            OneLiners.speakRandom(OneLiners.marty.goodLevelIncoming);
        }
        rotationX = cameraRoot.transform.rotation.y;
        // Seeds pitch from the child's current local x angle so mouse look continues from the
        // restored view.
        rotationY = 0f - cameraRoot.transform.GetChild(0).localEulerAngles.x;
        // A level with no stored preview pose has a zero position and two all-zero quaternions
        // (the default struct value, not identity); it adopts the current camera pose instead.
        if (levelData.cameraSSPos == Vector3.zero && levelData.cameraSSRot.x == 0f && levelData.cameraSSRot.y == 0f && levelData.cameraSSRot.z == 0f && levelData.cameraSSRot.w == 0f && levelData.cameraChildSSRot.x == 0f && levelData.cameraChildSSRot.y == 0f && levelData.cameraChildSSRot.z == 0f && levelData.cameraChildSSRot.w == 0f)
        {
            levelData.cameraSSPos = cameraRoot.transform.position;
            levelData.cameraSSRot = cameraRoot.transform.rotation;
            levelData.cameraChildSSRot = cameraRoot.transform.GetChild(0).rotation;
        }
        // Levels saved without an environment fall back to Hell1.
        if (string.IsNullOrEmpty(levelData.environment))
        {
            levelData.environment = "Hell1";
        }
        // Indexed by the Visibility value: 0 always visible, 1 shadow world only, 2 real world
        // only.
        edObjectVisibility = new string[3]
        {
			Strings.UI.alwaysVisible,
			Strings.UI.visibleInShadowWorld,
			Strings.UI.visibleInRealWorld
        };
        worldVisibility = new string[3]
        {
			Strings.UI.seeAll,
			Strings.UI.seeShadowWorld,
			Strings.UI.seeRealWorld
        };
        // The base snapshot: undo requires a count above one, so this state can never be popped.
        addLevelStateToStack();
        // Builds the environment for the final levelData.environment.
        updateEnvironment();
    }

    /// <summary>
    /// Per-frame input handler. Branches are exclusive and checked in priority order: focus tween,
    /// escape dialogs, settings, help, screenshot-camera mode, then normal editing. Within editing
    /// the raycast runs first so every later step sees this frame's hitEdObject.
    /// </summary>
    private void Update()
    {
        // Wheel scrolling of the palette at 30 pixels per wheel unit; the flag is cleared so it
        // only acts while OnGUI keeps re-arming it over the scroller.
        if (enableScroll)
        {
            scrollPosition -= new Vector2(0f, Input.mouseScrollDelta.y) * 30f;
            enableScroll = false;
        }
        // Leaves only after the outro finishes, resetting statics so the next editor session
        // starts with the default grid and a visible environment.
        if (LevelTransition.transitionEnded() && goToMainMenuSignal)
        {
            PositionGizmo.EffectiveGridSize = 1f;
            gridPosition = Vector3.zero;
            environmentVisible = true;
            goToMainMenuSignal = false;
            SceneManager.LoadScene("MainMenu");
        }
        validationResult = basicLevelValidation();
        SeumUI.update();
        GameCursor.performUpdate();
        // Focus tween at the speed set by moveCamera. Within 0.1 units it snaps, yaws the root
        // toward the target's horizontal position, pitches the child toward the target's height,
        // and clears the child's y angle so yaw stays on the root.
        if (movingCameraTowardsTarget)
        {
            cameraRoot.transform.position = Vector3.MoveTowards(cameraRoot.transform.position, cameraMovePosition, cameraMoveSpeed * Time.deltaTime);
            if (Vector3.Distance(cameraRoot.transform.position, cameraMovePosition) < 0.1)
            {
                cameraRoot.transform.position = cameraMovePosition;
                Vector3 horizontalLookTarget = new Vector3(cameraLookPosition.x, cameraRoot.transform.position.y, cameraLookPosition.z);
                cameraRoot.transform.LookAt(horizontalLookTarget);
                Vector3 verticalLookTarget = new Vector3(cameraRoot.transform.position.x, cameraLookPosition.y, cameraLookPosition.z);
                cameraRoot.transform.GetChild(0).LookAt(verticalLookTarget);
                Vector3 localEulerAngles = cameraRoot.transform.GetChild(0).localEulerAngles;
                localEulerAngles.y = 0f;
                cameraRoot.transform.GetChild(0).localEulerAngles = localEulerAngles;
                // Resyncs the look state after the LookAt calls so the next mouse look starts from
                // the new view.
                rotationX = cameraRoot.transform.rotation.y;
                rotationY = 0f - cameraRoot.transform.GetChild(0).localEulerAngles.x;
                movingCameraTowardsTarget = false;
            }
        }
        else if (escapeMenuActive || escapeMenuActive2)
        {
            if (wasEscapePressed())
            {
                if (escapeMenuActive2)
                {
                    escapeMenuActive2 = false;
                    escapeMenuActive = true;
                }
                else
                {
                    escapeMenuActive = false;
                }
            }
        }
        else
        {
            // Nothing else runs while the settings panel is open; OnGUI handles it.
            if (displayLevelSettings)
            {
                return;
            }
            // Stays on the help page until a key or click arrives on a frame after it opened; that
            // input closes help and is then also processed by the editing code below.
            if (displayingHelp != -1)
            {
                if (!Input.anyKeyDown || Time.frameCount == displayingHelp)
                {
                    return;
                }
                displayingHelp = -1;
            }
            // Screenshot-camera mode: right-button look works without the drag lock, Escape leaves
            // and Return stores the pose. Both exits restore the grid and re-hide the environment
            // if the user had hidden it, since entering forced it visible.
            if (adjustingSSCamera)
            {
                updateCamera(true);
                if (wasEscapePressed())
                {
                    adjustingSSCamera = false;
                    grid.SetActive(true);
                    if (!environmentVisible)
                    {
                        toggleEnvironment(false);
                    }
                }
                else if (Input.GetKeyDown(KeyCode.Return))
                {
                    levelData.cameraSSPos = cameraRoot.transform.position;
                    levelData.cameraSSRot = cameraRoot.transform.rotation;
                    levelData.cameraChildSSRot = cameraRoot.transform.GetChild(0).rotation;
                    adjustingSSCamera = false;
                    grid.SetActive(true);
                    if (!environmentVisible)
                    {
                        toggleEnvironment(false);
                    }
                }
            }
            else
            {
                // Refreshes hitEdObject and, while painting, moves the preview under the cursor.
                raycastAndPositionEdObject();
                if (edObjectLookingForTarget != null)
                {
                    // Picking-mode hover: the highlight is removed when nothing in level is
                    // hovered, created with a valid or invalid material, or rebuilt when the hover
                    // moves to another object.
                    if (hitEdObject == null || hitEdObject.transform.parent != level.transform)
                    {
                        if (hitEdObjectHighlight != null)
                        {
                            UnityEngine.Object.DestroyImmediate(hitEdObjectHighlight);
                            hitEdObjectHighlight = null;
                        }
                    }
                    else if (hitEdObjectHighlight == null)
                    {
                        string materialName = ((!isEdObjectValidTarget(hitEdObject)) ? "HitEdObjectInvalid" : "HitEdObjectValid");
                        hitEdObjectHighlight = createEdObjectHighlight(hitEdObject, materialName);
                    }
                    else if (hitEdObjectHighlight.name != hitEdObject.name + "-highlight")
                    {
                        UnityEngine.Object.DestroyImmediate(hitEdObjectHighlight);
                        string materialName = ((!isEdObjectValidTarget(hitEdObject)) ? "HitEdObjectInvalid" : "HitEdObjectValid");
                        hitEdObjectHighlight = createEdObjectHighlight(hitEdObject, materialName);
                    }
                }
                // Right button: a click without dragging deselects and drops the preview, while
                // moving more than 6 pixels turns the hold into camera look and suppresses the
                // deselect.
                if (Input.GetMouseButtonDown(1))
                {
                    cursorPositionOnRightClick = GameCursor.positionDeviceYRev();
                    cursorRightClickLocked = false;
                }
                if (Input.GetMouseButton(1) && Vector3.Distance(cursorPositionOnRightClick, GameCursor.positionDeviceYRev()) > 6f)
                {
                    cursorRightClickLocked = true;
                }
                if (Input.GetMouseButtonUp(1))
                {
                    if (!cursorRightClickLocked)
                    {
                        if (areSelectedEdObjects())
                        {
                            deselectEdObjects();
                        }
                        if (edObjectToPaint != null)
                        {
                            UnityEngine.Object.Destroy(edObjectToPaint);
                            edObjectToPaint = null;
                        }
                    }
                    cursorRightClickLocked = false;
                }
                if (!Input.GetMouseButton(1))
                {
                    cursorRightClickLocked = false;
                }
                // Gizmo dragging only starts on a press with a selection; PositionGizmo.OnDrag
                // then runs every frame until release.
                if (Input.GetMouseButtonDown(0) && areSelectedEdObjects())
                {
                    isDragging = PositionGizmo.OnBeginDrag();
                }
                else if (Input.GetMouseButtonUp(0))
                {
                    isDragging = false;
                }
                else if (isDragging)
                {
                    PositionGizmo.OnDrag();
                }
                // Left-click dispatch: empty space deselects unless the click is on UI, picking
                // mode adds a target, painting places a copy, and otherwise the click selects.
                if (Input.GetMouseButtonDown(0))
                {
                    if (hitEdObject == null)
                    {
                        if (!clickedOnUI())
                        {
                            deselectEdObjects();
                        }
                    }
                    else if (edObjectLookingForTarget != null && Time.frameCount > startLookingForTargetFrame)
                    {
                        // Passing addIfValid records the link, raises the target's
                        // triggersRequired and clears its start-active flag in one call.
                        if (hitEdObject.transform.parent == level.transform && isEdObjectValidTarget(hitEdObject, true))
                        {
                            selectEdObject(edObjectLookingForTarget);
                            edObjectLookingForTarget = null;
                            UnityEngine.Object.DestroyImmediate(hitEdObjectHighlight);
                            hitEdObjectHighlight = null;
                            addLevelStateToStack();
                        }
                    }
                    else if ((bool)edObjectToPaint && Time.frameCount > edObjectToPaintFrame)
                    {
                        GameObject placedEdObject = createNewEdObject(edObjectToPaint);
                        if (placedEdObject.name.StartsWith("RoofArch") || placedEdObject.name.StartsWith("WallColumn"))
                        {
                            placedEdObject.transform.Find("RoofArch").gameObject.layer = LayerMask.NameToLayer("LevelEditorObject");
                        }
                        // Neighbors are reshaped first, then the new platform itself, so edge
                        // variants match on both sides.
                        NeighborPlatforms neighborPlatforms = getNeighborPlatforms(placedEdObject);
                        validateNeighborPlatforms(neighborPlatforms);
                        validateEdObject(placedEdObject);
                        // Character, beer and portal are placed one at a time: the preview is
                        // dropped and the new object selected, while other prefabs keep painting
                        // on later clicks.
                        if (isEdObjectCharacter(edObjectToPaint) || isEdObjectBeer(edObjectToPaint) || isEdObjectPortal(edObjectToPaint))
                        {
                            UnityEngine.Object.Destroy(edObjectToPaint);
                            edObjectToPaint = null;
                            selectEdObject(placedEdObject);
                        }
                        // Reapplies environment materials to all level objects, including the new
                        // one.
                        Game.scanAndReplaceMaterials(level.transform, levelData.environment);
                        addLevelStateToStack();
                    }
                    else if (!clickedOnUI() && !isDragging)
                    {
                        // Click on a level object: Shift selects the whole connected group of the
                        // same kind, Ctrl or Command toggles it in the selection, and a plain
                        // click selects it alone; clicks on non-level hits deselect.
                        if (hitEdObject.transform.parent == level.transform)
                        {
                            bool controlHeld = Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.LeftCommand);
                            if (Input.GetKey(KeyCode.LeftShift))
                            {
                                // Shift on an object already inside a multi-selection leaves that
                                // selection unchanged.
                                bool hitAlreadySelected = false;
                                if (selectedEdObjects.Count > 1)
                                {
                                    foreach (GameObject selectedEdObject in selectedEdObjects)
                                    {
                                        if (selectedEdObject.name == hitEdObject.name)
                                        {
                                            hitAlreadySelected = true;
                                            break;
                                        }
                                    }
                                }
                                if (!hitAlreadySelected)
                                {
                                    EdObjectData edObjectData = dataForEdObject(hitEdObject);
                                    string startsWith;
                                    // Platforms match by the ED_Platform prefix, so all edge
                                    // variants join one group; other objects need the same prefab
                                    // prefix. Walls and cracked walls also search up and down (dim
                                    // 3), as in a stack of wall cubes, while the rest search only
                                    // sideways.
                                    if (edObjectData.prefab.StartsWith("ED_Platform"))
                                    {
                                        startsWith = "ED_Platform";
                                    }
                                    else
                                    {
                                        startsWith = edObjectData.prefab;
                                    }
                                    int dim = ((!(edObjectData.prefab == "ED_Wall") && !(edObjectData.prefab == "ED_WallCracked")) ? 2 : 3);
                                    List<GameObject> connectedEdObjects = new List<GameObject>();
                                    findConnectedEdObjects(hitEdObject, connectedEdObjects, startsWith, dim);
                                    selectMultipleEdObjects(connectedEdObjects);
                                }
                            }
                            else if (controlHeld)
                            {
                                toggleToSelectedObjects(hitEdObject);
                            }
                            else
                            {
                                selectEdObject(hitEdObject);
                            }
                        }
                        else
                        {
                            deselectEdObjects();
                        }
                    }
                }
                // Consumes the palette click from OnGUI: instantiates the preview, moves it onto
                // Ignore Raycast so the cursor ray passes through it, and names it exactly as the
                // prefab, because placement uses that name as the prefab key.
                if (edObjectIndexToPlace != -1)
                {
                    string prefabName = edObjectNames[edObjectGroupToPlace][edObjectIndexToPlace];
                    string propDirectory = getPropDirectory(prefabName);
                    edObjectToPaint = (GameObject)global::UnityEngine.Object.Instantiate(Resources.Load(propDirectory + prefabName));
                    applyLayerToChildren(edObjectToPaint.transform, LayerMask.NameToLayer("Ignore Raycast"));
                    edObjectToPaint.name = prefabName;
                    parentObjectKeepScale(edObjectToPaint, level);
                    Game.scanAndReplaceMaterialsSingle(edObjectToPaint.transform, levelData.environment);
                    addColliderIfNonExistent(edObjectToPaint);
                    edObjectIndexToPlace = -1;
                }
                // Escape cancels the innermost action first; the escape dialog opens only when
                // there was nothing to cancel.
                if (wasEscapePressed() && !cancelCurrentAction())
                {
                    escapeMenuActive = true;
                }
                if (areSelectedEdObjects())
                {
                    if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.LeftCommand))
                    {
                        // Duplicates the selection in place, unless it holds a waypoint or the
                        // character, and selects the copies, which get new names and copied
                        // properties.
                        if (Input.GetKeyDown(KeyCode.D) && areEdObjectsValidToDuplicate(selectedEdObjects))
                        {
                            Bounds bounds = new Bounds(selectedEdObjects[0].transform.position, Vector3.zero);
                            List<GameObject> duplicates = new List<GameObject>();
                            foreach (GameObject selectedEdObject in selectedEdObjects)
                            {
                                GameObject duplicate = createNewEdObject(selectedEdObject, true);
                                duplicates.Add(duplicate);
                                Collider duplicateCollider = getEdObjectCollider(duplicate);
                                bounds.Encapsulate(duplicateCollider.bounds);
                            }
                            selectMultipleEdObjects(duplicates);
                            addLevelStateToStack();
                        }
                    }
                    // Deletion. With several objects each is removed, then every platform is
                    // revalidated if any platform went, because the affected neighbors are not
                    // tracked. With one object its neighbors are captured before removal, since
                    // afterwards it can no longer be measured, and only they are reshaped.
                    if (Input.GetKeyDown(KeyCode.Delete) || Input.GetKeyDown(KeyCode.X))
                    {
                        if (selectedEdObjects.Count > 1)
                        {
                            bool removedPlatform = false;
                            for (int l = 0; l < selectedEdObjects.Count; l++)
                            {
                                GameObject edObjectToRemove = selectedEdObjects[l];
                                if (!removedPlatform && isEdObjectPlatform(edObjectToRemove))
                                {
                                    removedPlatform = true;
                                }
                                removeEdObject(edObjectToRemove);
                            }
                            deselectEdObjects();
                            if (removedPlatform)
                            {
                                validateAllEdObjects();
                            }
                        }
                        else
                        {
                            GameObject edObjectToRemove = selectedEdObjects[0];
                            NeighborPlatforms neighborPlatforms = getNeighborPlatforms(edObjectToRemove);
                            removeEdObject(edObjectToRemove);
                            deselectEdObjects();
                            validateNeighborPlatforms(neighborPlatforms);
                        }
                        Game.scanAndReplaceMaterials(level.transform, levelData.environment);
                        addLevelStateToStack();
                    }
                }
                // F starts the focus tween toward the mean position of the selection.
                if (areSelectedEdObjects() && Input.GetKeyDown(KeyCode.F))
                {
                    moveCameraTo(selectedEdObjects);
                }
                if (areSelectedEdObjects())
                {
                    Vector3 forward = cameraRoot.transform.forward;
                    // Keys 1 and 2 set a vertical step only on their press frame; on other frames
                    // the vertical part is cleared before arrow handling.
                    if (Input.GetKeyDown(KeyCode.Alpha1))
                    {
                        moveSelectedDirection.y = 0.1f;
                    }
                    else if (Input.GetKeyDown(KeyCode.Alpha2))
                    {
                        moveSelectedDirection.y = -0.1f;
                    }
                    else if (!Input.GetKeyDown(KeyCode.Alpha2) || !Input.GetKeyDown(KeyCode.Alpha1))
                    {
                        moveSelectedDirection.y = 0f;
                    }
                    // Arrow nudges map to the horizontal world axis nearest the camera's view:
                    // forward (0.9, 0, 0.1) has |x| > |z|, so Left gives z = +0.1. A new arrow is
                    // ignored while a nudge runs, and the start time is set one interval back so
                    // the first step is immediate.
                    if (moveSelectedDirection == Vector3.zero)
                    {
                        if (Input.GetKeyDown(KeyCode.LeftArrow))
                        {
                            if (Mathf.Abs(forward.x) > Mathf.Abs(forward.z))
                            {
                                moveSelectedDirection.z = ((forward.x >= 0f) ? 0.1f : (-0.1f));
                            }
                            else
                            {
                                moveSelectedDirection.x = ((forward.z >= 0f) ? (-0.1f) : 0.1f);
                            }
                            leftKeyDown = true;
                            movedSelectedTime = Time.time - moveSelectedTimeInterval;
                        }
                        else if (Input.GetKeyDown(KeyCode.RightArrow))
                        {
                            if (Mathf.Abs(forward.x) > Mathf.Abs(forward.z))
                            {
                                moveSelectedDirection.z = ((forward.x >= 0f) ? (-0.1f) : 0.1f);
                            }
                            else
                            {
                                moveSelectedDirection.x = ((forward.z >= 0f) ? 0.1f : (-0.1f));
                            }
                            rightKeyDown = true;
                            movedSelectedTime = Time.time - moveSelectedTimeInterval;
                        }
                        else if (Input.GetKeyDown(KeyCode.UpArrow))
                        {
                            // Ctrl or Command with Up or Down moves vertically instead of along
                            // the view.
                            if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.LeftCommand))
                            {
                                moveSelectedDirection.y = 0.1f;
                            }
                            else if (Mathf.Abs(forward.x) > Mathf.Abs(forward.z))
                            {
                                moveSelectedDirection.x = ((forward.z >= 0f) ? (-0.1f) : 0.1f);
                            }
                            else
                            {
                                moveSelectedDirection.z = ((forward.x >= 0f) ? 0.1f : (-0.1f));
                            }
                            upKeyDown = true;
                            movedSelectedTime = Time.time - moveSelectedTimeInterval;
                        }
                        else if (Input.GetKeyDown(KeyCode.DownArrow))
                        {
                            if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.LeftCommand))
                            {
                                moveSelectedDirection.y = -0.1f;
                            }
                            else if (Mathf.Abs(forward.x) > Mathf.Abs(forward.z))
                            {
                                moveSelectedDirection.x = ((forward.z >= 0f) ? 0.1f : (-0.1f));
                            }
                            else
                            {
                                moveSelectedDirection.z = ((forward.z >= 0f) ? (-0.1f) : 0.1f);
                            }
                            downKeyDown = true;
                            movedSelectedTime = Time.time - moveSelectedTimeInterval;
                        }
                    }
                    // Releasing the arrow that started the nudge stops it and clears all four
                    // flags.
                    if ((Input.GetKeyUp(KeyCode.LeftArrow) && leftKeyDown) || (Input.GetKeyUp(KeyCode.RightArrow) && rightKeyDown) || (Input.GetKeyUp(KeyCode.UpArrow) && upKeyDown) || (Input.GetKeyUp(KeyCode.DownArrow) && downKeyDown))
                    {
                        moveSelectedDirection = Vector3.zero;
                        leftKeyDown = (rightKeyDown = (upKeyDown = (downKeyDown = false)));
                        movedSelectedTime = -1f;
                    }
                    // Repeats a step every 0.15 seconds, scaled by the cell size, so 0.1 on a
                    // 2-unit grid moves 0.2 units. The gizmo follows the selection's mean, and
                    // each step that moves pushes a snapshot.
                    if (moveSelectedDirection != Vector3.zero && Time.time - movedSelectedTime >= moveSelectedTimeInterval)
                    {
                        bool moved = moveSelectedEdObjects(moveSelectedDirection * PositionGizmo.EffectiveGridSize);
                        PositionGizmo.position = calculateMedian(selectedEdObjects);
                        if (moved)
                        {
                            addLevelStateToStack();
                        }
                        movedSelectedTime = Time.time;
                    }
                    else if (isDragging)
                    {
                        if (moveSelectedEdObjects(PositionGizmo.moved))
                        {
                            addLevelStateToStack();
                        }
                    }
                    else
                    {
                        PositionGizmo.position = calculateMedian(selectedEdObjects);
                    }
                }
                // R starts a 9-frame rotation of the selection or preview: Shift turns about z,
                // Alt about x, plain R about y. A press during a running rotation is ignored.
                if (edObjectRotateCount == 0 && Input.GetKeyDown(KeyCode.R))
                {
                    bool shiftHeld = Input.GetKey(KeyCode.LeftShift);
                    bool altHeld = Input.GetKey(KeyCode.LeftAlt);
                    if (shiftHeld)
                    {
                        rotateEdObject(1);
                    }
                    else if (altHeld)
                    {
                        rotateEdObject(2);
                    }
                    else
                    {
                        rotateEdObject(3);
                    }
                }
                updateEdObjectRotation();
                // Undo moves the top state to redo and leaves the previous one on top, and redo
                // moves it back. The scene is then rebuilt from a copy of the undo top, so later
                // edits leave the snapshot unchanged: undo over A, B, C leaves A, B with C on redo
                // and rebuilds from B. The rebuild also runs when nothing was popped.
                if (Input.GetKeyDown(KeyCode.Z) && (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.LeftCommand)))
                {
                    if (Input.GetKey(KeyCode.LeftAlt))
                    {
                        if (redoStack.count > 0)
                        {
                            cancelCurrentAction();
                            LevelData redoneState = popFromStack(redoStack);
                            pushToStack(undoStack, redoneState);
                        }
                    }
                    else if (undoStack.count > 1)
                    {
                        cancelCurrentAction();
                        LevelData undoneState = popFromStack(undoStack);
                        pushToStack(redoStack, undoneState);
                    }
                    LevelData toData = copyLevelData(peekFromStack(undoStack));
                    createLevelFromData(toData);
                    Game.scanAndReplaceMaterials(level.transform, levelData.environment);
                }
                // Shift while painting also drops the LevelEditorObject layer from the ray, so it
                // passes through placed objects onto the grid; if that layer is n, the mask is
                // ~((1 << n) | 4).
                int layerMask = -5;
                if (Input.GetKey(KeyCode.LeftShift) && edObjectToPaint != null)
                {
                    int levelEditorObjectLayer = LayerMask.NameToLayer("LevelEditorObject");
                    layerMask = ~((1 << levelEditorObjectLayer) | 4);
                }
                raycastLayerMask = layerMask;
                // Camera movement runs after all editing input in normal mode.
                updateCamera();
                // Wheel outside the palette. With Ctrl or Command it steps the cell size, clamped
                // to the eight entries: from 1 (index 2), scrolling up gives index 3, 0.5, and the
                // tiling follows. Otherwise the grid moves down one cell per positive wheel unit,
                // clamped to ±1000.
                float scrollAxis = Input.GetAxis("MouseAxis3");
                if (!mouseOverEdObjectsPanel() && scrollAxis != 0f)
                {
                    if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.LeftCommand))
                    {
                        int gridSizeIndex = indexOfFloat(gridSizes, PositionGizmo.EffectiveGridSize);
                        gridSizeIndex = ((!(scrollAxis < 0f)) ? (gridSizeIndex + 1) : (gridSizeIndex - 1));
                        if (gridSizeIndex < 0)
                        {
                            gridSizeIndex = 0;
                        }
                        else if (gridSizeIndex >= gridSizes.Length)
                        {
                            gridSizeIndex = gridSizes.Length - 1;
                        }
                        PositionGizmo.EffectiveGridSize = gridSizes[gridSizeIndex];
                        grid.GetComponent<Renderer>().material.mainTextureScale = new Vector2(gridScales[gridSizeIndex], gridScales[gridSizeIndex]);
                    }
                    else
                    {
                        gridPosition += new Vector3(0f, (0f - scrollAxis) * PositionGizmo.EffectiveGridSize, 0f);
                        float minGridHeight = -1000f;
                        float maxGridHeight = 1000f;
                        if (gridPosition.y < minGridHeight)
                        {
                            gridPosition.y = minGridHeight;
                        }
                        else if (gridPosition.y > maxGridHeight)
                        {
                            gridPosition.y = maxGridHeight;
                        }
                        grid.transform.position = gridPosition;
                    }
                }
                // Tab flips environment visibility, and the skybox with it.
                if (Input.GetKeyDown(KeyCode.Tab))
                {
                    environmentVisible = !environmentVisible;
                    toggleEnvironment(environmentVisible);
                }
            }
        }
    }

    /// <summary>
    /// Shows or hides the environment root; hiding also removes the skybox, and showing reloads it
    /// for the current environment.
    /// </summary>
    private void toggleEnvironment(bool visibility)
    {
        environmentContainer.SetActive(visibility);
        if (visibility)
        {
            RenderSettings.skybox = Resources.Load<Material>("Environment/Materials/Skybox" + levelData.environment);
        }
        else
        {
            RenderSettings.skybox = null;
        }
    }

    /// <summary>
    /// Rebuilds the environment for levelData.environment: destroys the old root, re-skins level
    /// objects, instantiates the environment prefab and its optional Effects prefab under a new
    /// root, and applies the stored visibility.
    /// </summary>
    private void updateEnvironment()
    {
        if ((bool)environmentContainer)
        {
            UnityEngine.Object.DestroyImmediate(environmentContainer);
        }
        string environment = levelData.environment;
        Game.scanAndReplaceMaterials(level.transform, environment);
        GameObject environmentObject = global::UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Environment/" + environment));
        RenderSettings.skybox = Resources.Load<Material>("Environment/Materials/Skybox" + environment);
        GameObject effectsPrefab = Resources.Load<GameObject>("Environment/Effects" + environment);
        GameObject effects = ((!effectsPrefab) ? null : global::UnityEngine.Object.Instantiate(effectsPrefab));
        environmentContainer = new GameObject();
        environmentContainer.name = "EnvironmentContainer";
        environmentObject.transform.parent = environmentContainer.transform;
        if ((bool)effects)
        {
            effects.transform.parent = environmentContainer.transform;
        }
        environmentContainer.SetActive(environmentVisible);
    }

    /// <summary>
    /// Flies the camera with WASD in the root's local frame and Q/E along world up, both at 50
    /// units per second, and stores the position statically. Mouse look needs the right button held
    /// and, unless ignoreCursorLock, the drag lock; yaw turns the root incrementally while pitch is
    /// set absolutely on the child.
    /// </summary>
    private void updateCamera(bool ignoreCursorLock = false)
    {
        float moveSpeed = 50f;
        float sideways = 0f;
        if (Input.GetKey(KeyCode.A))
        {
            sideways += 1f;
        }
        // D is skipped while Ctrl or Command is held, so Ctrl+D duplication does not also move the
        // camera.
        if (!Input.GetKey(KeyCode.LeftControl) && !Input.GetKey(KeyCode.LeftCommand) && Input.GetKey(KeyCode.D))
        {
            sideways -= 1f;
        }
        float forwards = 0f;
        if (Input.GetKey(KeyCode.W))
        {
            forwards += 1f;
        }
        if (Input.GetKey(KeyCode.S))
        {
            forwards -= 1f;
        }
        cameraRoot.transform.Translate(Vector3.left * sideways * moveSpeed * Time.deltaTime);
        cameraRoot.transform.Translate(Vector3.forward * forwards * moveSpeed * Time.deltaTime);
        float verticalSpeed = 50f;
        float upwards = 0f;
        if (Input.GetKey(KeyCode.Q))
        {
            upwards -= 1f;
        }
        if (Input.GetKey(KeyCode.E))
        {
            upwards += 1f;
        }
        cameraRoot.transform.position += new Vector3(0f, upwards * verticalSpeed * Time.deltaTime, 0f);
        cameraPosition = cameraRoot.transform.position;
        if (Input.GetMouseButton(1))
        {
            if (!ignoreCursorLock && !cursorRightClickLocked)
            {
                return;
            }
            float mouseX = Input.GetAxis("SeumMouseAxis1");
            float mouseY = Input.GetAxis("SeumMouseAxis2");
            // Both axes use 1.5 times the user's mouse sensitivity; the vertical axis also takes
            // the user's Y modifier.
            float sensitivityX = GameSettings.settings.mouseSensitivity * 1.5f;
            float sensitivityY = GameSettings.settings.mouseSensitivity * 1.5f;
            rotationX = mouseX * sensitivityX;
            rotationY += mouseY * sensitivityY * GameSettings.settings.mouseLookModifierY;
            // Clamping to ±89 keeps the child from pitching past straight up or down.
            rotationY = Mathf.Clamp(rotationY, -89f, 89f);
            cameraRoot.transform.Rotate(0f, rotationX, 0f);
            cameraRoot.transform.GetChild(0).localEulerAngles = new Vector3(0f - rotationY, 0f, 0f);
            cameraRootRot = cameraRoot.transform.rotation;
            cameraChildRot = cameraRoot.transform.GetChild(0).rotation;
        }
    }

    /// <summary>
    /// Escape in players; in the Unity editor F1 stands in for it, since LateUpdate uses Escape
    /// there to unlock the cursor.
    /// </summary>
    private bool wasEscapePressed()
    {
        if (Application.isEditor)
        {
            return Input.GetKeyDown(KeyCode.F1);
        }
        return Input.GetKeyDown(KeyCode.Escape);
    }

    /// <summary>
    /// Offset that moves an object to the camera's right along the nearer horizontal axis, by its
    /// bounds size plus one unit. Forward (0, 0, 1) picks +x, and bounds 4 wide give (5, 0, 0). The
    /// y part is always zero.
    /// </summary>
    private Vector3 calculateEdObjectMoveOffsetRightOfCamera(Bounds bounds)
    {
        Vector3 forward = cameraRoot.transform.forward;
        Vector3 direction = Vector3.zero;
        if (Mathf.Abs(forward.x) > Mathf.Abs(forward.z))
        {
            direction.z = ((forward.x >= 0f) ? (-1) : 1);
        }
        else
        {
            direction.x = ((forward.z >= 0f) ? 1 : (-1));
        }
        return new Vector3(bounds.size.x * direction.x + direction.x * 1f, bounds.size.y * direction.y + direction.y * 1f, bounds.size.z * direction.z + direction.z * 1f);
    }

    /// <summary>
    /// Sets the layer on the root and all its descendants recursively.
    /// </summary>
    private void applyLayerToChildren(Transform root, int layer)
    {
        root.gameObject.layer = layer;
        for (int i = 0; i < root.childCount; i++)
        {
            applyLayerToChildren(root.GetChild(i), layer);
        }
    }

    /// <summary>
    /// Flood fill from current over objects whose name starts with startsWith. Each visited object
    /// probes the four horizontal positions one collider width away, six with the vertical ones
    /// when dim is 3, and recurses into whatever sits there; membership in connected stops
    /// revisits. A 4-wide platform at the origin probes (0, 0, ±4) and (±4, 0, 0).
    /// </summary>
    private void findConnectedEdObjects(GameObject current, List<GameObject> connected, string startsWith, int dim = 2)
    {
        if (current.name.StartsWith(startsWith))
        {
            if (connected.IndexOf(current) == -1)
            {
                connected.Add(current);
                float width = getEdObjectCollider(current).bounds.size.x;
                Vector3 position = current.transform.position;
                List<Vector3> neighborPositions = new List<Vector3>
                {
                    new Vector3(position.x, position.y, position.z - width),
                    new Vector3(position.x, position.y, position.z + width),
                    new Vector3(position.x - width, position.y, position.z),
                    new Vector3(position.x + width, position.y, position.z)
                };
                if (dim == 3)
                {
                    neighborPositions.Add(new Vector3(position.x, position.y - width, position.z));
                    neighborPositions.Add(new Vector3(position.x, position.y + width, position.z));
                }
                {
                    foreach (GameObject neighbor in findEdObjectsInPositions(neighborPositions))
                    {
                        findConnectedEdObjects(neighbor, connected, startsWith, dim);
                    }
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Returns level children located at any of the positions, within 0.01 per axis. Each match
    /// removes its position from the caller's list, so a position yields at most one object, and
    /// the scan stops once all are matched.
    /// </summary>
    private List<GameObject> findEdObjectsInPositions(List<Vector3> positions)
    {
        List<GameObject> foundEdObjects = new List<GameObject>();
        for (int i = 0; i < level.transform.childCount; i++)
        {
            GameObject edObject = level.transform.GetChild(i).gameObject;
            for (int j = 0; j < positions.Count; j++)
            {
                if (vec3Compare(edObject.transform.position, positions[j]))
                {
                    positions.RemoveAt(j);
                    foundEdObjects.Add(edObject);
                    break;
                }
            }
            if (positions.Count == 0)
            {
                break;
            }
        }
        return foundEdObjects;
    }

    /// <summary>
    /// True when all three components match within floatCompare's 0.01 tolerance.
    /// </summary>
    private bool vec3Compare(Vector3 first, Vector3 second)
    {
        if (floatCompare(first.x, second.x))
        {
            if (floatCompare(first.y, second.y))
            {
                return floatCompare(first.z, second.z);
            }
            return false;
        }
        return false;
    }

    /// <summary>
    /// Cancels one thing, in this order: settings panel, target picking, painting, selection.
    /// Returns false when none was active, which lets Escape open the dialog.
    /// </summary>
    private bool cancelCurrentAction()
    {
        bool result = true;
        if (displayLevelSettings)
        {
            displayLevelSettings = false;
        }
        else if (edObjectLookingForTarget != null)
        {
            edObjectLookingForTarget = null;
            UnityEngine.Object.DestroyImmediate(hitEdObjectHighlight);
            hitEdObjectHighlight = null;
        }
        else if (edObjectToPaint != null)
        {
            UnityEngine.Object.Destroy(edObjectToPaint);
            edObjectToPaint = null;
        }
        else if (areSelectedEdObjects())
        {
            deselectEdObjects();
        }
        else
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Commits the current state: pushes a deep copy so later edits to levelData cannot change it,
    /// and empties redo because the history now continues from this state.
    /// </summary>
    private void addLevelStateToStack()
    {
        LevelData element = copyLevelData(levelData);
        pushToStack(undoStack, element);
        resetStack(redoStack, stackSize);
    }

    /// <summary>
    /// Deep copy by serialising and reading back; the binary path uses the Vector3 and Quaternion
    /// surrogates, the other path uses JsonUtility.
    /// </summary>
    private LevelData copyLevelData(LevelData dataToCopy, bool binary = true)
    {
        LevelData result;
        if (binary)
        {
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            binaryFormatter.SurrogateSelector = surrogateForVectorsQuaternions();
            MemoryStream memoryStream = new MemoryStream();
            binaryFormatter.Serialize(memoryStream, dataToCopy);
            memoryStream.Position = 0L;
            result = (LevelData)binaryFormatter.Deserialize(memoryStream);
        }
        else
        {
            string json = JsonUtility.ToJson(dataToCopy, false);
            result = JsonUtility.FromJson<LevelData>(json);
        }
        return result;
    }

    /// <summary>
    /// Moves every selected object and its highlight by offset. A zero offset returns false and
    /// touches nothing; otherwise it returns true, revalidates all platforms if any moved object
    /// was one, and reapplies environment materials.
    /// </summary>
    private bool moveSelectedEdObjects(Vector3 offset)
    {
        if (offset == Vector3.zero)
        {
            return false;
        }
        bool movedPlatform = false;
        for (int i = 0; i < selectedEdObjects.Count; i++)
        {
            GameObject edObject = selectedEdObjects[i];
            GameObject edObjectHighlight = selectedEdObjectsHighlights[i];
            Vector3 newPosition = edObject.transform.position + offset;
            moveEdObject(edObject, edObjectHighlight, newPosition);
            if (!movedPlatform && isEdObjectPlatform(edObject))
            {
                movedPlatform = true;
            }
        }
        if (movedPlatform)
        {
            validateAllEdObjects();
        }
        Game.scanAndReplaceMaterials(level.transform, levelData.environment);
        return true;
    }

    /// <summary>
    /// Moves one object, its highlight and its record together. A path base updates point 0 of its
    /// line; a waypoint updates its base's line at its list index plus one, since point 0 is the
    /// base itself.
    /// </summary>
    private void moveEdObject(GameObject edObject, GameObject edObjectHighlight, Vector3 newPosition)
    {
        EdObjectData edObjectData = dataForEdObject(edObject);
        bool isWaypoint = isEdObjectWaypoint(edObject);
        edObjectData.position = newPosition;
        edObjectHighlight.transform.position = newPosition;
        edObject.transform.position = newPosition;
        if (edObjectData.waypoints.Count > 0)
        {
            edObject.GetComponent<LineRenderer>().SetPosition(0, edObject.transform.position);
        }
        if (isWaypoint)
        {
            GameObject waypointBaseEdObject = getWaypointBaseEdObject(edObject);
            int index = dataForEdObject(waypointBaseEdObject).waypoints.IndexOf(edObjectData.name);
            waypointBaseEdObject.GetComponent<LineRenderer>().SetPosition(index + 1, edObject.transform.position);
        }
    }

    /// <summary>
    /// Clones sourceEdObject as a new level object with a fresh record. When duplicating, prefab
    /// and properties come from the source record and the path line is dropped, as waypoints are
    /// not copied; otherwise the clone's name is the prefab and its metadata supplies initial
    /// properties. The name is prefab plus the next suffix, so ED_Saw with suffix 7 gives ED_Saw7.
    /// </summary>
    private GameObject createNewEdObject(GameObject sourceEdObject, bool duplicate = false)
    {
        GameObject newEdObject = global::UnityEngine.Object.Instantiate(sourceEdObject, sourceEdObject.transform.position, sourceEdObject.transform.rotation);
        EdObjectData edObjectData = new EdObjectData();
        edObjectData.position = newEdObject.transform.position;
        edObjectData.rotation = newEdObject.transform.rotation;
        newEdObject.AddComponent<EditorObjectId>().dataRef = edObjectData;
        if (duplicate)
        {
            EdObjectData sourceData = dataForEdObject(sourceEdObject);
            edObjectData.prefab = sourceData.prefab;
            copyPropertiesFromOtherData(sourceData, edObjectData);
            UnityEngine.Object.DestroyImmediate(newEdObject.GetComponent<LineRenderer>());
        }
        else
        {
            edObjectData.prefab = sourceEdObject.name;
            EdObjectMetadata edObjectMetadata = metadataForPrefab(edObjectsMetadata, edObjectData.prefab);
            if (edObjectMetadata != null)
            {
                copyInitialPropertiesFromMetadata(edObjectMetadata, edObjectData);
            }
        }
        string nextEdObjectNumberSuffix = getNextEdObjectNumberSuffix();
        edObjectData.name = edObjectData.prefab + nextEdObjectNumberSuffix;
        // Suffix 0 means the level's first object; when it is a platform, a line plays with 30%
        // chance.
        if (UnityEngine.Random.Range(0f, 1f) < 0.3 && (edObjectData.prefab == "ED_PlatformAllEdges" || edObjectData.prefab == "ED_MovingPlatformAllEdges") && nextEdObjectNumberSuffix == "0")
        {
            OneLiners.speakRandom(OneLiners.marty.placePlatformLevelDone);
        }
        // Adds Visibility 0, shown in both worlds.
        edObjectData.intProperties.Add(new IntProperty
        {
            name = "Visibility",
            value = 0
        });
        levelData.edObjectsData.Add(edObjectData);
        newEdObject.name = edObjectData.name;
        newEdObject.layer = LayerMask.NameToLayer("LevelEditorObject");
        parentObjectKeepScale(newEdObject, level);
        return newEdObject;
    }

    /// <summary>
    /// Decides whether edObject may become a target of the trigger being linked: not the trigger
    /// itself, a waypoint, the character, or an existing target. With addIfValid it also records
    /// the link, increments the target's triggersRequired and clears its start-active flag, so a
    /// target at 0 goes to 1 and starts inactive.
    /// </summary>
    private bool isEdObjectValidTarget(GameObject edObject, bool addIfValid = false)
    {
        if (edObject == edObjectLookingForTarget)
        {
            return false;
        }
        if (isEdObjectWaypoint(edObject))
        {
            return false;
        }
        if (isEdObjectCharacter(edObject))
        {
            return false;
        }
        EdObjectData targetData = dataForEdObject(edObject);
        EdObjectData lookingForTargetData = dataForEdObject(edObjectLookingForTarget);
        foreach (string activateTarget in lookingForTargetData.activateTargets)
        {
            if (activateTarget == targetData.name)
            {
                return false;
            }
        }
        if (addIfValid)
        {
            lookingForTargetData.activateTargets.Add(targetData.name);
            foreach (IntProperty intProperty in targetData.intProperties)
            {
                if (intProperty.name == "triggersRequired")
                {
                    intProperty.value++;
                    break;
                }
            }
            foreach (BoolProperty boolProperty in targetData.boolProperties)
            {
                if (boolProperty.name == "startActive" || boolProperty.name == "activeOnStartup")
                {
                    boolProperty.value = false;
                    break;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Waypoints and the character cannot be duplicated; one of them anywhere in the list blocks
    /// the whole duplicate.
    /// </summary>
    private bool areEdObjectsValidToDuplicate(List<GameObject> edObjects)
    {
        foreach (GameObject edObject in edObjects)
        {
            if (isEdObjectWaypoint(edObject) || isEdObjectCharacter(edObject))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Reshapes each neighbor that exists.
    /// </summary>
    private void validateNeighborPlatforms(NeighborPlatforms neighbors)
    {
        if (neighbors.left != null)
        {
            validateEdObject(neighbors.left);
        }
        if (neighbors.right != null)
        {
            validateEdObject(neighbors.right);
        }
        if (neighbors.top != null)
        {
            validateEdObject(neighbors.top);
        }
        if (neighbors.bottom != null)
        {
            validateEdObject(neighbors.bottom);
        }
    }

    /// <summary>
    /// Chooses a platform's edge variant from which of its four neighbors exist, turning it about y
    /// to face the open sides: left and right only give TwoEdges at 0°, left and top give
    /// TwoEdgesCorner at 180°, none give AllEdges. Objects that are not platforms are left alone.
    /// </summary>
    private void validateEdObject(GameObject edObject, bool moving = false)
    {
        if (!isEdObjectPlatform(edObject))
        {
            return;
        }
        string platformPrefix = "ED_Platform";
        NeighborPlatforms neighborPlatforms = getNeighborPlatforms(edObject);
        EdObjectData edObjectData = dataForEdObject(edObject);
        string newPrefab = edObjectData.prefab;
        float yAngle = 0f;
        if (neighborPlatforms.left != null && neighborPlatforms.right != null && neighborPlatforms.top != null && neighborPlatforms.bottom != null)
        {
            newPrefab = platformPrefix + "NoEdges";
        }
        else if (neighborPlatforms.left != null && neighborPlatforms.right != null && neighborPlatforms.top != null)
        {
            newPrefab = platformPrefix + "OneEdge";
            yAngle = 180f;
        }
        else if (neighborPlatforms.left != null && neighborPlatforms.right != null && neighborPlatforms.bottom != null)
        {
            newPrefab = platformPrefix + "OneEdge";
        }
        else if (neighborPlatforms.left != null && neighborPlatforms.top != null && neighborPlatforms.bottom != null)
        {
            newPrefab = platformPrefix + "OneEdge";
            yAngle = 90f;
        }
        else if (neighborPlatforms.right != null && neighborPlatforms.top != null && neighborPlatforms.bottom != null)
        {
            newPrefab = platformPrefix + "OneEdge";
            yAngle = 270f;
        }
        else if (neighborPlatforms.left != null && neighborPlatforms.right != null)
        {
            newPrefab = platformPrefix + "TwoEdges";
        }
        else if (neighborPlatforms.top != null && neighborPlatforms.bottom != null)
        {
            newPrefab = platformPrefix + "TwoEdges";
            yAngle = 90f;
        }
        else if (neighborPlatforms.left != null && neighborPlatforms.top != null)
        {
            newPrefab = platformPrefix + "TwoEdgesCorner";
            yAngle = 180f;
        }
        else if (neighborPlatforms.left != null && neighborPlatforms.bottom != null)
        {
            newPrefab = platformPrefix + "TwoEdgesCorner";
            yAngle = 90f;
        }
        else if (neighborPlatforms.right != null && neighborPlatforms.top != null)
        {
            newPrefab = platformPrefix + "TwoEdgesCorner";
            yAngle = 270f;
        }
        else if (neighborPlatforms.right != null && neighborPlatforms.bottom != null)
        {
            newPrefab = platformPrefix + "TwoEdgesCorner";
        }
        else if (neighborPlatforms.left != null)
        {
            newPrefab = platformPrefix + "ThreeEdges";
            yAngle = 180f;
        }
        else if (neighborPlatforms.right != null)
        {
            newPrefab = platformPrefix + "ThreeEdges";
        }
        else if (neighborPlatforms.top != null)
        {
            newPrefab = platformPrefix + "ThreeEdges";
            yAngle = 270f;
        }
        else if (neighborPlatforms.bottom != null)
        {
            newPrefab = platformPrefix + "ThreeEdges";
            yAngle = 90f;
        }
        else
        {
            newPrefab = platformPrefix + "AllEdges";
        }
        // A different variant means replacing the object: the new one keeps position, the other
        // angles, the number suffix and its slot in edObjectsData, while its properties come from
        // metadata defaults rather than the old record. A selected object is swapped back into the
        // selection at the same index.
        if (newPrefab != edObjectData.prefab)
        {
            Vector3 position = edObject.transform.position;
            Vector3 localEulerAngles = edObject.transform.localEulerAngles;
            localEulerAngles.y = yAngle;
            // Keeps the number: ED_PlatformAllEdges12 becomes ED_PlatformTwoEdges12 when the
            // variant changes.
            string numberSuffix = getNumberAtTheEnd(edObjectData.name).ToString();
            int selectedIndex = -1;
            for (int i = 0; i < selectedEdObjects.Count; i++)
            {
                if (selectedEdObjects[i].name == edObject.name)
                {
                    selectedEdObjects.RemoveAt(i);
                    UnityEngine.Object.Destroy(selectedEdObjectsHighlights[i]);
                    selectedEdObjectsHighlights.RemoveAt(i);
                    selectedIndex = i;
                    break;
                }
            }
            // Destroyed immediately so later name lookups and neighbor scans in the same frame no
            // longer see it.
            UnityEngine.Object.DestroyImmediate(edObject);
            GameObject newEdObject = (GameObject)global::UnityEngine.Object.Instantiate(Resources.Load("LevelEditor/Props/" + newPrefab));
            newEdObject.transform.position = position;
            newEdObject.transform.localEulerAngles = localEulerAngles;
            EdObjectData newData = new EdObjectData();
            newEdObject.AddComponent<EditorObjectId>().dataRef = newData;
            newData.name = newPrefab + numberSuffix;
            newData.prefab = newPrefab;
            newEdObject.name = newData.name;
            newData.position = newEdObject.transform.position;
            newData.rotation = newEdObject.transform.rotation;
            EdObjectMetadata edObjectMetadata = metadataForPrefab(edObjectsMetadata, newPrefab);
            if (edObjectMetadata != null)
            {
                copyInitialPropertiesFromMetadata(edObjectMetadata, newData);
            }
            // Written into the same slot so list order is unchanged; validateAllEdObjects walks
            // the list by index.
            int index = levelData.edObjectsData.IndexOf(edObjectData);
            levelData.edObjectsData[index] = newData;
            newEdObject.layer = LayerMask.NameToLayer("LevelEditorObject");
            parentObjectKeepScale(newEdObject, level);
            if (selectedIndex != -1)
            {
                selectedEdObjects.Insert(selectedIndex, newEdObject);
                selectedEdObjectsHighlights.Insert(selectedIndex, createEdObjectHighlight(newEdObject, "SelectedEdObject"));
            }
        }
        else
        {
            // Same variant: only the y angle and the stored rotation change.
            Vector3 localEulerAngles = edObject.transform.localEulerAngles;
            localEulerAngles.y = yAngle;
            edObject.transform.localEulerAngles = localEulerAngles;
            edObjectData.rotation = edObject.transform.rotation;
        }
    }

    /// <summary>
    /// Finds platforms around a platform at the same height, one collider width away: bottom at z −
    /// width, top at z + width, left at x − width, right at x + width, each within 0.01. Waypoints
    /// are skipped, and an object that is not a platform gets an empty result.
    /// </summary>
    private NeighborPlatforms getNeighborPlatforms(GameObject platform)
    {
        NeighborPlatforms result = default(NeighborPlatforms);
        bool isPlatform = isEdObjectPlatform(platform);
        if (isPlatform)
        {
            float width = platform.GetComponent<Collider>().bounds.size.x;
            for (int i = 0; i < level.transform.childCount; i++)
            {
                GameObject candidate = level.transform.GetChild(i).gameObject;
                if ((!isPlatform || isEdObjectPlatform(candidate)) && !isEdObjectWaypoint(candidate) && floatCompare(candidate.transform.position.y, platform.transform.position.y))
                {
                    if (floatCompare(candidate.transform.position.x, platform.transform.position.x))
                    {
                        if (floatCompare(candidate.transform.position.z, platform.transform.position.z - width))
                        {
                            result.bottom = candidate;
                        }
                        if (floatCompare(candidate.transform.position.z, platform.transform.position.z + width))
                        {
                            result.top = candidate;
                        }
                    }
                    if (floatCompare(candidate.transform.position.z, platform.transform.position.z))
                    {
                        if (floatCompare(candidate.transform.position.x, platform.transform.position.x - width))
                        {
                            result.left = candidate;
                        }
                        if (floatCompare(candidate.transform.position.x, platform.transform.position.x + width))
                        {
                            result.right = candidate;
                        }
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Index of the first entry within 0.01 of value, or -1.
    /// </summary>
    private int indexOfFloat(float[] values, float value)
    {
        for (int i = 0; i < values.Length; i++)
        {
            if (floatCompare(value, values[i]))
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Absolute tolerance test, true when the values differ by less than tolerance: 1.0 and 1.005
    /// match, 1.0 and 1.02 do not.
    /// </summary>
    private bool floatCompare(float f1, float f2, float tolerance = 0.01f)
    {
        if (f1 > f2)
        {
            return f1 - f2 < tolerance;
        }
        return f2 <= f1 || f2 - f1 < tolerance;
    }

    /// <summary>
    /// Reshapes every platform and its neighbors, finding each object by its record's name. Each
    /// neighbor search scans all level children, so the time grows with the square of the object
    /// count; the elapsed time is logged.
    /// </summary>
    private void validateAllEdObjects()
    {
        Stopwatch stopwatch = new Stopwatch();
        stopwatch.Start();
        for (int i = 0; i < levelData.edObjectsData.Count; i++)
        {
            GameObject gameObject = GameObject.Find(levelData.edObjectsData[i].name);
            NeighborPlatforms neighbors = getNeighborPlatforms(gameObject);
            validateEdObject(gameObject);
            validateNeighborPlatforms(neighbors);
        }
        stopwatch.Stop();
        Debug.Log("validateAllEdObjects time: " + stopwatch.Elapsed);
    }

    /// <summary>
    /// Returns the arithmetic mean of the positions, used as the selection centre and gizmo
    /// position; every caller passes a non-empty selection.
    /// </summary>
    private Vector3 calculateMedian(List<GameObject> edObjects)
    {
        Vector3 median = Vector3.zero;
        foreach (GameObject edObject in edObjects)
        {
            median += edObject.transform.position;
        }
        median /= edObjects.Count;
        return median;
    }

    private void moveCameraTo(List<GameObject> targets)
    {
        Vector3 position = calculateMedian(targets);
        moveCamera(position);
    }

    private void moveCameraTo(GameObject target)
    {
        moveCamera(target.transform.position);
    }

    /// <summary>
    /// Starts the focus tween, ending 15 units above the target and 10 units short of it along the
    /// camera-to-target direction, at five times the initial distance per second. Camera at the
    /// origin and target (0, 0, 50) give speed 250 and end point (0, 15, 40).
    /// </summary>
    private void moveCamera(Vector3 position)
    {
        cameraLookPosition = position;
        cameraMovePosition = position + new Vector3(0f, 15f, 0f);
        float distance = Vector3.Distance(position, cameraRoot.transform.position);
        cameraMoveSpeed = distance * 5f;
        Vector3 direction = Vector3.Normalize(position - cameraRoot.transform.position);
        cameraMovePosition -= direction * 10f;
        movingCameraTowardsTarget = true;
    }

    /// <summary>
    /// Returns the level's suffix counter and advances it; it is stored in levelData, so numbers
    /// stay unique across saves and are restored by undo.
    /// </summary>
    private string getNextEdObjectNumberSuffix()
    {
        return levelData.suffixCounter++.ToString();
    }

    /// <summary>
    /// Replaces the selection with the given list, adopted by reference, and builds one highlight
    /// per object.
    /// </summary>
    private void selectMultipleEdObjects(List<GameObject> objectsToSelect)
    {
        if (areSelectedEdObjects())
        {
            deselectEdObjects();
        }
        selectedEdObjects = objectsToSelect;
        for (int i = 0; i < selectedEdObjects.Count; i++)
        {
            GameObject toSelect = selectedEdObjects[i];
            selectedEdObjectsHighlights.Add(createEdObjectHighlight(toSelect, "SelectedEdObject"));
        }
    }

    /// <summary>
    /// Replaces any selection with this single object.
    /// </summary>
    private void selectEdObject(GameObject toSelect)
    {
        if (areSelectedEdObjects())
        {
            deselectEdObjects();
        }
        selectedEdObjects.Add(toSelect);
        selectedEdObjectsHighlights.Add(createEdObjectHighlight(toSelect, "SelectedEdObject"));
    }

    /// <summary>
    /// Destroys all highlights and empties both lists together.
    /// </summary>
    private void deselectEdObjects()
    {
        if (areSelectedEdObjects())
        {
            for (int i = 0; i < selectedEdObjectsHighlights.Count; i++)
            {
                UnityEngine.Object.Destroy(selectedEdObjectsHighlights[i]);
            }
            selectedEdObjects.Clear();
            selectedEdObjectsHighlights.Clear();
        }
    }

    private bool areSelectedEdObjects()
    {
        return selectedEdObjects.Count > 0;
    }

    /// <summary>
    /// Adds the object to the selection, or removes it when an object with the same name is already
    /// there, keeping the highlights aligned.
    /// </summary>
    private void toggleToSelectedObjects(GameObject edObject)
    {
        bool wasSelected = false;
        for (int i = 0; i < selectedEdObjects.Count; i++)
        {
            if (selectedEdObjects[i].name == edObject.name)
            {
                selectedEdObjects.RemoveAt(i);
                UnityEngine.Object.Destroy(selectedEdObjectsHighlights[i]);
                selectedEdObjectsHighlights.RemoveAt(i);
                wasSelected = true;
                break;
            }
        }
        if (!wasSelected)
        {
            selectedEdObjects.Add(edObject);
            selectedEdObjectsHighlights.Add(createEdObjectHighlight(edObject, "SelectedEdObject"));
        }
    }

    /// <summary>
    /// Undoes one trigger link on the named target: decrements triggersRequired and sets the
    /// start-active flag true only at zero, so 2 becomes 1 and stays inactive, while 1 becomes 0
    /// and starts active. Without a triggersRequired property the flag becomes true.
    /// </summary>
    private void decrementTriggersRequired(string targetName)
    {
        GameObject edObject = GameObject.Find(targetName);
        EdObjectData edObjectData = dataForEdObject(edObject);
        bool shouldStartActive = true;
        foreach (IntProperty intProperty in edObjectData.intProperties)
        {
            if (intProperty.name == "triggersRequired")
            {
                int triggersLeft = (intProperty.value = intProperty.value - 1);
                shouldStartActive = triggersLeft == 0;
                break;
            }
        }
        foreach (BoolProperty boolProperty in edObjectData.boolProperties)
        {
            if (boolProperty.name == "startActive" || boolProperty.name == "activeOnStartup")
            {
                boolProperty.value = shouldStartActive;
                break;
            }
        }
    }

    /// <summary>
    /// Deletes an object and everything that refers to it. A waypoint is unlinked from its base,
    /// whose line is refreshed or removed when no waypoints remain; a path base takes all its
    /// waypoints with it. Its name then leaves every target list, a trigger releases its targets,
    /// and the record and object go immediately so later name lookups miss them.
    /// </summary>
    private void removeEdObject(GameObject edObject)
    {
        EdObjectData edObjectData = dataForEdObject(edObject);
        if (isEdObjectWaypoint(edObject))
        {
            GameObject waypointBaseEdObject = getWaypointBaseEdObject(edObject);
            EdObjectData waypointBaseData = dataForEdObject(waypointBaseEdObject);
            waypointBaseData.waypoints.Remove(edObjectData.name);
            if (waypointBaseData.waypoints.Count > 0)
            {
                refreshLineRendererPositions(waypointBaseEdObject, waypointBaseData);
            }
            else
            {
                UnityEngine.Object.DestroyImmediate(waypointBaseEdObject.GetComponent<LineRenderer>());
            }
        }
        else if (edObjectData.waypoints.Count > 0)
        {
            foreach (string waypoint in edObjectData.waypoints)
            {
                GameObject waypointEdObject = GameObject.Find(waypoint);
                EdObjectData waypointData = dataForEdObject(waypointEdObject);
                levelData.edObjectsData.Remove(waypointData);
                UnityEngine.Object.DestroyImmediate(waypointEdObject);
            }
        }
        foreach (EdObjectData edObjectsDatum in levelData.edObjectsData)
        {
            edObjectsDatum.activateTargets.Remove(edObjectData.name);
        }
        if (edObjectData.prefab == "ED_Trigger" || edObjectData.prefab == "ED_RingTrigger")
        {
            foreach (string activateTarget in edObjectData.activateTargets)
            {
                decrementTriggersRequired(activateTarget);
            }
        }
        levelData.edObjectsData.Remove(edObjectData);
        UnityEngine.Object.DestroyImmediate(edObject);
    }

    /// <summary>
    /// Clones edObject as a highlight: the collider is disabled so rays ignore it, the name gets
    /// -highlight, any path line is removed, and every renderer takes the named material. It lives
    /// under selectionContainer, not level.
    /// </summary>
    private GameObject createEdObjectHighlight(GameObject edObject, string materialName)
    {
        GameObject highlight = global::UnityEngine.Object.Instantiate(edObject, edObject.transform.position, edObject.transform.rotation);
        Collider edObjectCollider = getEdObjectCollider(highlight);
        edObjectCollider.enabled = false;
        highlight.name = edObject.name + "-highlight";
        LineRenderer lineRenderer = highlight.GetComponent<LineRenderer>();
        if (lineRenderer != null)
        {
            UnityEngine.Object.DestroyImmediate(lineRenderer);
        }
        parentObjectKeepScale(highlight, selectionContainer);
        changeMaterialsForEdObject(highlight, materialName);
        return highlight;
    }

    /// <summary>
    /// Replaces every material slot of every renderer under edObject with one material from
    /// LevelEditor/Materials, skipping particle renderers.
    /// </summary>
    private static void changeMaterialsForEdObject(GameObject edObject, string materialName)
    {
        Material material = (Material)Resources.Load("LevelEditor/Materials/" + materialName, typeof(Material));
        Renderer[] renderers = edObject.GetComponentsInChildren<Renderer>();
        foreach (Renderer renderer in renderers)
        {
            if (renderer is ParticleSystemRenderer)
            {
                continue;
            }
            Material[] materials = renderer.materials;
            for (int j = 0; j < materials.Length; j++)
            {
                materials[j] = material;
            }
            renderer.materials = materials;
        }
    }

    /// <summary>
    /// Casts the cursor ray up to 1000 units, climbs the hit to the direct child of level and,
    /// while painting, places the preview on the hit surface. The normal snaps to a world axis
    /// within about 25.8 degrees (dot above 0.9), and the preview is pushed out by half its size
    /// along it unless an offset entry or tag turns that off.
    /// </summary>
    private void raycastAndPositionEdObject()
    {
        Vector3 position = GameCursor.positionDeviceYRev();
        Ray ray = Camera.main.ScreenPointToRay(position);
        RaycastHit hitInfo;
        hitEdObject = (Physics.Raycast(ray, out hitInfo, 1000f, raycastLayerMask) ? hitInfo.collider.gameObject : null);
        if (hitEdObject != null)
        {
            while (hitEdObject.transform.parent != null && hitEdObject.transform.parent != level.transform)
            {
                hitEdObject = hitEdObject.transform.parent.gameObject;
            }
        }
        if (hitEdObject == null || edObjectToPaint == null)
        {
            return;
        }
        Vector3 snappedNormal = Vector3.zero;
        // The six checks run in order and a later matching axis wins; on a face near no axis the
        // snapped normal stays zero.
        if (Vector3.Dot(hitInfo.normal, Vector3.up) > 0.9f)
        {
            snappedNormal = Vector3.up;
        }
        if (Vector3.Dot(hitInfo.normal, -Vector3.up) > 0.9f)
        {
            snappedNormal = -Vector3.up;
        }
        if (Vector3.Dot(hitInfo.normal, Vector3.right) > 0.9f)
        {
            snappedNormal = Vector3.right;
        }
        if (Vector3.Dot(hitInfo.normal, -Vector3.right) > 0.9f)
        {
            snappedNormal = -Vector3.right;
        }
        if (Vector3.Dot(hitInfo.normal, Vector3.forward) > 0.9f)
        {
            snappedNormal = Vector3.forward;
        }
        if (Vector3.Dot(hitInfo.normal, -Vector3.forward) > 0.9f)
        {
            snappedNormal = -Vector3.forward;
        }
        Vector3 paintSize = getEdObjectCollider(edObjectToPaint).bounds.size;
        Vector3 extraOffset = Vector3.zero;
        Offset offset;
        // A listed prefab places at its pivot plus its offset; tagged prefabs either place at the
        // pivot or also face the surface.
        offsets.TryGetValue(edObjectToPaint.name, out offset);
        if (offset != null)
        {
            paintSize = Vector3.zero;
            if (offset.matchRotation)
            {
                edObjectToPaint.transform.rotation = Quaternion.LookRotation(snappedNormal, Vector3.up) * offset.rotation;
            }
        }
        else if (edObjectToPaint.tag == "EditorDisableOffset")
        {
            paintSize = Vector3.zero;
        }
        else if (edObjectToPaint.tag == "EditorAlign")
        {
            paintSize = Vector3.zero;
            edObjectToPaint.transform.rotation = Quaternion.LookRotation(snappedNormal, Vector3.up);
        }
        Vector3 newPosition = Vector3.zero;
        // x and z go through grid rounding plus the half-size push, so a 4-wide preview on a face
        // whose normal is +x moves 2 units out.
        newPosition.x = PositionGizmo.roundToEffectiveGridSize(hitInfo.point.x) + extraOffset.x + snappedNormal.x * paintSize.x * 0.5f;
        newPosition.z = PositionGizmo.roundToEffectiveGridSize(hitInfo.point.z) + extraOffset.z + snappedNormal.z * paintSize.z * 0.5f;
        // On a face pointing straight up or down, y sits at the hit point plus or minus half the
        // height, so hit y 2 and height 1 give 2.5; on other faces y is grid-rounded.
        if (hitInfo.normal == Vector3.up)
        {
            newPosition.y = hitInfo.point.y + paintSize.y * 0.5f;
        }
        else if (hitInfo.normal == -Vector3.up)
        {
            newPosition.y = hitInfo.point.y - paintSize.y * 0.5f;
        }
        else
        {
            newPosition.y = PositionGizmo.roundToEffectiveGridSize(hitInfo.point.y) + extraOffset.y;
        }
        // The offset is turned by the preview's rotation, so it follows surface alignment.
        if (offset != null)
        {
            newPosition += edObjectToPaint.transform.rotation * offset.position;
        }
        edObjectToPaint.transform.position = newPosition;
    }

    /// <summary>
    /// Keeps cursor lock in step each frame: a click while unfocused relocks and refocuses, and in
    /// the Unity editor Escape or a visible cursor unlocks and drops focus.
    /// </summary>
    private void LateUpdate()
    {
        GameCursor.syncCursorLock();
        GameCursor.show = true;
        if (!Game.inFocus && Input.GetMouseButtonDown(0))
        {
            GameCursor.lockCursor();
            Game.inFocus = true;
        }
        if (Input.GetKeyDown(KeyCode.Escape) || (Game.inFocus && Cursor.visible))
        {
            if (Application.isEditor)
            {
                GameCursor.unlockCursor();
                Game.inFocus = false;
            }
        }
    }

    /// <summary>
    /// Returns true and announces the first missing requirement, in the order character, beer,
    /// portal; returns false when the level may be saved.
    /// </summary>
    private bool postLevelInvalidAnnouncement(LevelValidationResult validationResult)
    {
        bool result = true;
        if (!validationResult.hasCharacter)
        {
            postAnnouncement(Strings.UI.levelMissingCharacter);
            OneLiners.speakRandom(OneLiners.marty.placeASpawnPoint);
        }
        else if (!validationResult.hasTaunt)
        {
            postAnnouncement(Strings.UI.levelMissingBeer);
            OneLiners.speakRandom(OneLiners.marty.levelDoesntHaveBeer);
        }
        else if (!validationResult.hasGate)
        {
            postAnnouncement(Strings.UI.levelMissingPortal);
            OneLiners.speakRandom(OneLiners.marty.putPortalBeforePlaying);
        }
        else
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Forgets the level folder, locks the cursor and starts the outro; Update loads the main menu
    /// once it ends.
    /// </summary>
    private void exitToMainMenu()
    {
        levelDirPath = string.Empty;
        goToMainMenuSignal = true;
        GameCursor.lockCursor();
        LevelTransition.startOutro(true);
    }

    /// <summary>
    /// Draws every frame. Entity and selection counters come first in 1920 by 1080 space, then one
    /// panel chosen in priority order: escape dialog, discard confirmation, settings, help,
    /// screenshot camera, target picking, or the palette with toolbar and inspector. The
    /// announcement, cursor, subtitles and transition are drawn last.
    /// </summary>
    private void OnGUI()
    {
        Matrix4x4 matrixBeforeCounters = GUI.matrix;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
        GUI.Label(new Rect(1000f, 1010f, 125f, 25f), "Entity counter: " + levelData.edObjectsData.Count);
        GUI.Label(new Rect(1001f, 1030f, 125f, 25f), "Selected counter: " + selectedEdObjects.Count);
        GUI.matrix = matrixBeforeCounters;
        SeumUI.recalculateMatrices();
        if (escapeMenuActive)
        {
            SeumUI.fullscreenQuad(SeumUI.transparentBlack);
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
            LevelEditorQuitDialogPsd.draw_box();
            if (SeumUI.button(LevelEditorQuitDialogPsd.buttonClose_rect, Strings.UI.close, ButtonType.Normal, 26))
            {
                escapeMenuActive = false;
            }
            if (SeumUI.button(LevelEditorQuitDialogPsd.buttonDiscard_rect, Strings.UI.discard, ButtonType.Normal, 26))
            {
                escapeMenuActive = false;
                escapeMenuActive2 = true;
            }
            // Saving only proceeds when postLevelInvalidAnnouncement returns false, meaning the
            // level is valid.
            if (SeumUI.button(LevelEditorQuitDialogPsd.buttonSave_rect, Strings.UI.save, ButtonType.Normal, 26) && !postLevelInvalidAnnouncement(validationResult))
            {
                saveLevel();
                postAnnouncement(Strings.UI.levelSaved);
                escapeMenuActive = false;
            }
            if (SeumUI.button(LevelEditorQuitDialogPsd.buttonSaveAndExit_rect, Strings.UI.exitAndSave, ButtonType.Normal, 26) && !postLevelInvalidAnnouncement(validationResult))
            {
                saveLevel();
                exitToMainMenu();
                escapeMenuActive2 = false;
                escapeMenuActive = false;
            }
            SeumUI.unstashMatrix();
        }
        else if (escapeMenuActive2)
        {
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
            SeumUI.fullscreenQuad(SeumUI.transparentBlack);
            QuitDialogPsd.draw_box();
            SeumUI.label(QuitDialogPsd.title_area_rect, Strings.UI.discardLevel, 46, TextAnchor.MiddleCenter, "#debd95");
            if (SeumUI.button(QuitDialogPsd.no_rect, Strings.UI.buttonCancel, ButtonType.Normal, 26))
            {
                escapeMenuActive2 = false;
                escapeMenuActive = true;
            }
            if (SeumUI.button(QuitDialogPsd.yes_rect, Strings.UI.discard, ButtonType.Normal, 26))
            {
                exitToMainMenu();
                escapeMenuActive2 = false;
                escapeMenuActive = false;
            }
            SeumUI.unstashMatrix();
        }
        else if (displayLevelSettings)
        {
            SeumUI.fullscreenQuad(SeumUI.transparentBlack);
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
            LevelEditorPsd.draw_level_panel();
            // Each settings edit writes straight into levelData and pushes a snapshot, once per
            // changed keystroke.
            string levelName = SeumUI.textField(LevelEditorPsd.level_textLevelName_rect, levelData.levelName, Strings.UI.levelName);
            if (levelName != levelData.levelName)
            {
                levelData.levelName = levelName;
                addLevelStateToStack();
            }
            string levelDescription = SeumUI.textArea(LevelEditorPsd.level_textLevelDescription_rect, levelData.levelDescription, Strings.UI.levelDescription);
            if (levelDescription != levelData.levelDescription)
            {
                levelData.levelDescription = levelDescription;
                addLevelStateToStack();
            }
            bool timeLimitsChanged = false;
            string skullTimeText = SeumUI.textField(LevelEditorPsd.level_textSkull_rect, levelData.skullTime.ToString(), Strings.UI.skullTime);
            // intValueFromTextField gives 0 for empty text and -1 for text that is not an integer,
            // and -1 is ignored.
            int skullTime = intValueFromTextField(skullTimeText);
            if (skullTime != -1 && skullTime != levelData.skullTime)
            {
                levelData.skullTime = skullTime;
                timeLimitsChanged = true;
            }
            string uberTimeText = SeumUI.textField(LevelEditorPsd.level_textSkullUber_rect, levelData.uberTime.ToString(), Strings.UI.uberTime);
            int uberTime = intValueFromTextField(uberTimeText);
            if (uberTime != -1 && uberTime != levelData.uberTime)
            {
                levelData.uberTime = uberTime;
                timeLimitsChanged = true;
            }
            // Keeps uber time below skull time: skull 30 with uber 40 becomes 29, and skull 0
            // forces 0.
            if (timeLimitsChanged)
            {
                if (levelData.uberTime >= levelData.skullTime)
                {
                    levelData.uberTime = Mathf.Max(0, levelData.skullTime - 1);
                }
                addLevelStateToStack();
            }
            // Without the DLC the last environment is left off the list; the rest keep their
            // indexes, so the chosen index maps back into the full list.
            string[] array = LevelMetadata.environments;
            if (!Game.hasDLC(DLC.DRUNK_SIDE_OF_THE_MOON))
            {
                Array.Resize(ref array, array.Length - 1);
            }
            int environmentIndex = Array.IndexOf(array, levelData.environment);
            if (SeumUI.list(LevelEditorPsd.level_environment_rect, ref environmentIndex, array))
            {
                levelData.environment = LevelMetadata.environments[environmentIndex];
                updateEnvironment();
            }
            SeumUI.label(LevelEditorPsd.level_cameraLabel_area_rect, Strings.UI.cameraAngle, 24, TextAnchor.MiddleCenter, "#debd95");
            // The camera button enters screenshot-camera mode with the grid hidden and the
            // environment forced visible; Update restores both on exit.
            if (SeumUI.iconButton(LevelEditorPsd.level_camera_area_rect, IconButtonType.Camera))
            {
                displayLevelSettings = false;
                adjustingSSCamera = true;
                grid.SetActive(false);
                toggleEnvironment(true);
            }
            if (SeumUI.button(LevelEditorPsd.level_close_area_rect, Strings.UI.close, ButtonType.Normal, 26))
            {
                displayLevelSettings = false;
            }
            SeumUI.unstashMatrix();
        }
        else if (displayingHelp != -1)
        {
            SeumUI.fullscreenQuad(SeumUI.transparentBlackDarker);
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
            // Hints are laid out by running index, 18 per column.
            int hintIndex = 0;
            drawShortcutHint(new string[1] { "lmb" }, Strings.UI.selectPutOnGrid, hintIndex++);
            drawShortcutHint(new string[2] { "lmb", "Ctrl" }, Strings.UI.selectMultipleObjects, hintIndex++, "+");
            drawShortcutHint(new string[2] { "lmb", "Shift" }, Strings.UI.selectBlockCommonObjects, hintIndex++, "+");
            drawShortcutHint(new string[1] { "rmb" }, Strings.UI.deselectObject, hintIndex++);
            drawShortcutHint(new string[1] { "rmb" }, Strings.UI.rotateCamera, hintIndex++);
            drawShortcutHint(new string[1] { "mouseWheel" }, Strings.UI.moveGrid, hintIndex++);
            drawShortcutHint(new string[2] { "mouseWheel", "Ctrl" }, Strings.UI.changeGridPrecision, hintIndex++, "+");
            drawShortcutHint(new string[1] { "Esc" }, Strings.UI.deselectOrEscapeMenu, hintIndex++);
            drawShortcutHint(new string[2] { "Del", "X" }, Strings.UI.deleteSelectedObject, hintIndex++, "/");
            drawShortcutHint(new string[2] { "Ctrl", "D" }, Strings.UI.duplicateSelectedObject, hintIndex++, "+");
            drawShortcutHint(new string[1] { "F" }, Strings.UI.zoomSelectedObject, hintIndex++);
            drawShortcutHint(new string[2] { "arrowLeft", "arrowRight" }, Strings.UI.moveSelectedObjectLeftRight, hintIndex++, "/");
            drawShortcutHint(new string[2] { "arrowUp", "arrowDown" }, Strings.UI.moveSelectedObjectUpDown, hintIndex++, "/");
            drawShortcutHint(new string[1] { "R" }, Strings.UI.rotateSelectedObjectY, hintIndex++);
            drawShortcutHint(new string[2] { "Shift", "R" }, Strings.UI.rotateSelectedObjectZ, hintIndex++, "+");
            drawShortcutHint(new string[2] { "Alt", "R" }, Strings.UI.rotateSelectedObjectX, hintIndex++, "+");
            drawShortcutHint(new string[1] { "Shift" }, Strings.UI.snapToGroundPlane, hintIndex++);
            drawShortcutHint(new string[2] { "W", "S" }, Strings.UI.moveCameraForwardBackward, hintIndex++, "/");
            drawShortcutHint(new string[2] { "A", "D" }, Strings.UI.moveCameraLeftRight, hintIndex++, "/");
            drawShortcutHint(new string[2] { "Q", "E" }, Strings.UI.moveCameraUpDown, hintIndex++, "/");
            drawShortcutHint(new string[2] { "Ctrl", "Z" }, Strings.UI.undo, hintIndex++, "+");
            drawShortcutHint(new string[3] { "Ctrl", "Alt", "Z" }, Strings.UI.redo, hintIndex++, "+");
            drawShortcutHint(new string[1] { "Tab" }, Strings.UI.toggleEnvironment, hintIndex++);
            SeumUI.unstashMatrix();
        }
        else if (adjustingSSCamera)
        {
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
            LevelEditorPsd.draw_selectTargetOverlay();
            SeumUI.label(LevelEditorPsd.selectTargetTextSlot_rect, Strings.UI.pressEnterToApplyCamera, 36, TextAnchor.UpperCenter, "#debd95");
            SeumUI.unstashMatrix();
        }
        else if (edObjectLookingForTarget != null)
        {
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
            LevelEditorPsd.draw_selectTargetOverlay();
            SeumUI.label(LevelEditorPsd.selectTargetTextSlot_rect, Strings.UI.selectTargetByClickingOnIt, 36, TextAnchor.UpperCenter, "#debd95");
            SeumUI.unstashMatrix();
        }
        else if (edObjectToPaint == null)
        {
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleLeft);
            LevelEditorPsd.draw_edObjects_panel();
            float iconY = 0f;
            Rect iconRect = LevelEditorPsd.edObjects_icon_area_rect;
            Rect scrollerRect = LevelEditorPsd.edObjects_scroller_area_rect;
            // Content height: 40 per group heading plus, for each icon row, the icon height and a
            // 9 pixel gap.
            Rect viewRect = new Rect(0f, 0f, LevelEditorPsd.edObjects_scroller_area_width, edObjectIcons.Length * 40f + iconRows * (iconRect.height + 9f));
            SeumUI.scrollViewHackMouseDown = Event.current.type == EventType.MouseDown && Event.current.button == 0 && scrollerRect.Contains(GameCursor.position);
            // Clamps the scroll so the view cannot pass the content's end; content shorter than
            // the scroller clamps to 0.
            scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0f, Mathf.Max(0f, viewRect.height - scrollerRect.height));
            GUI.BeginScrollView(scrollerRect, scrollPosition, viewRect, false, false, GUIStyle.none, GUIStyle.none);
            // Arms the wheel scroll handled in the next Update.
            enableScroll = scrollerRect.Contains(GameCursor.position);
            for (int i = 0; i < edObjectIcons.Length; i++)
            {
                Texture2D[] groupIcons = edObjectIcons[i];
                SeumUI.label(UnityUtils.moveRect(new Rect(iconRect.x, iconRect.y + iconY, 300f, 30f), 0f - scrollerRect.x, 0f - scrollerRect.y), Strings.UI.objectGroups[i] + ":", 24, TextAnchor.UpperLeft, "#debd95");
                iconY += 40f;
                for (int j = 0; j < groupIcons.Length; j++)
                {
                    Texture2D icon = groupIcons[j];
                    // Column j % 4 times the icon width plus the 9 pixel gap; a new row starts at
                    // every fourth icon after the first.
                    float iconX = (j % iconPerRow) * (iconRect.width + 9f);
                    if (j % iconPerRow == 0 && j > 0)
                    {
                        iconY += iconRect.height + 9f;
                    }
                    GUI.DrawTexture(UnityUtils.moveRect(iconRect, iconX - scrollerRect.x, iconY - scrollerRect.y), icon);
                    // Clicks are tested in panel space shifted by the scroll, while drawing uses
                    // scroll-view space offset by the scroller origin.
                    if (SeumUI.area(UnityUtils.moveRect(iconRect, iconX, iconY - scrollPosition.y)))
                    {
                        string edObjectName = edObjectNames[i][j];
                        // A second character is refused; the level holds only one.
                        if (validationResult.hasCharacter && edObjectName == "ED_Character")
                        {
                            postAnnouncement(Strings.UI.onePlayerAllowed);
                        }
                        else
                        {
                            // Records the choice for Update, which builds the preview; the frame
                            // number keeps this same click from placing.
                            edObjectToPaintFrame = Time.frameCount;
                            edObjectIndexToPlace = j;
                            edObjectGroupToPlace = i;
                            deselectEdObjects();
                        }
                    }
                    if (UnityUtils.moveRect(iconRect, iconX, iconY - scrollPosition.y).Contains(GameCursor.position))
                    {
                        LevelEditorPsd.draw_edObjects_hover(iconX - scrollerRect.x, iconY - scrollerRect.y, 0.2f);
                    }
                    LevelEditorPsd.draw_edObjects_iconFrame(iconX - scrollerRect.x, iconY - scrollerRect.y);
                }
                iconY += iconRect.height + 9f;
            }
            GUI.EndScrollView();
            Matrix4x4 matrixBeforeMenu = GUI.matrix;
            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
            // Scale from the 1920 by 1080 layout to the screen for the extra panel.
            scale.x = Screen.width / orginalWidth;
            scale.y = Screen.height / orginalHeight;
            scale.z = 1f;
            GUIStyle warningStyle = new GUIStyle();
            warningStyle.fontSize = 13;
            warningStyle.normal.textColor = Color.white;
            GUIStyle textStyle = new GUIStyle();
            textStyle.fontSize = 15;
            textStyle.normal.textColor = Color.white;
            GUIStyle titleStyle = new GUIStyle();
            titleStyle.fontSize = 20;
            titleStyle.normal.textColor = Color.white;
            GUI.contentColor = Color.white;
            if (GUI.Button(new Rect(420f, 180f, 140f, 25f), "Open/Close the LEE"))
            {
                Hide = !Hide;
            }
            GUI.contentColor = Color.white;
            if (Hide)
            {
                GUI.DrawTexture(new Rect(400f, 200f, 300f, 490f), Resources.Load<Texture2D>("leveleditorpsd/start_menu_box"));
                GUI.Box(new Rect(450f, 230f, 250f, 50f), "<color=#FFA500>LEVEL EDITOR ENHANCED</color>", titleStyle);
                GUI.DrawTexture(new Rect(428f, 262f, 250f, -5f), Resources.Load<Texture2D>("timerneopsd/fulluber"));
                GUI.DrawTexture(new Rect(428f, 292f, 250f, 5f), Resources.Load<Texture2D>("timerneopsd/fulluber"));
                if (GUI.Button(new Rect(445f, 265f, 65f, 25f), StringMenu1 ?? ""))
                {
                    Lee1 = true;
                    Lee2 = false;
                    Lee3 = false;
                }
                if (GUI.Button(new Rect(515f, 265f, 65f, 25f), StringMenu2 ?? ""))
                {
                    Lee1 = false;
                    Lee2 = false;
                    Lee3 = true;
                }
                if (GUI.Button(new Rect(585f, 265f, 65f, 25f), StringMenu3 ?? ""))
                {
                    Lee1 = false;
                    Lee2 = true;
                    Lee3 = false;
                }
                // Defaults to the Main tab when no tab is chosen.
                if (!Lee1 && !Lee2 && !Lee3)
                {
                    Lee1 = true;
                }
                if (Lee1)
                {
                    StringMenu1 = "<color=orange>Main</color>";
                    GUI.contentColor = Color.white;
                    GUI.Box(new Rect(430f, 300f, 250f, 50f), "<color=orange>Portals:</color>", textStyle);
                    // Each Main-tab button builds a paint preview straight from Props/, bypassing
                    // the palette: children go to Ignore Raycast, the name is the resource name so
                    // placement records it as the prefab, and it starts at the stored camera
                    // position until the next raycast moves it.
                    if (GUI.Button(new Rect(430f, 320f, 60f, 25f), "Black"))
                    {
                        edObjectToPaint = (GameObject)global::UnityEngine.Object.Instantiate(Resources.Load("props/gateblack"));
                        applyLayerToChildren(edObjectToPaint.transform, LayerMask.NameToLayer("Ignore Raycast"));
                        edObjectToPaint.name = "gateblack";
                        parentObjectKeepScale(edObjectToPaint, level);
                        Game.scanAndReplaceMaterialsSingle(edObjectToPaint.transform, levelData.environment);
                        addColliderIfNonExistent(edObjectToPaint);
                        edObjectToPaint.transform.position = cameraPosition;
                    }
                    if (GUI.Button(new Rect(490f, 320f, 60f, 25f), "Yellow"))
                    {
                        edObjectToPaint = (GameObject)global::UnityEngine.Object.Instantiate(Resources.Load("props/gateyellow"));
                        applyLayerToChildren(edObjectToPaint.transform, LayerMask.NameToLayer("Ignore Raycast"));
                        edObjectToPaint.name = "gateyellow";
                        parentObjectKeepScale(edObjectToPaint, level);
                        Game.scanAndReplaceMaterialsSingle(edObjectToPaint.transform, levelData.environment);
                        addColliderIfNonExistent(edObjectToPaint);
                        edObjectToPaint.transform.position = cameraPosition;
                    }
                    if (GUI.Button(new Rect(550f, 320f, 60f, 25f), "Red"))
                    {
                        edObjectToPaint = (GameObject)global::UnityEngine.Object.Instantiate(Resources.Load("props/gatered"));
                        applyLayerToChildren(edObjectToPaint.transform, LayerMask.NameToLayer("Ignore Raycast"));
                        edObjectToPaint.name = "gatered";
                        parentObjectKeepScale(edObjectToPaint, level);
                        Game.scanAndReplaceMaterialsSingle(edObjectToPaint.transform, levelData.environment);
                        addColliderIfNonExistent(edObjectToPaint);
                        edObjectToPaint.transform.position = cameraPosition;
                    }
                    if (GUI.Button(new Rect(610f, 320f, 60f, 25f), "Blend"))
                    {
                        edObjectToPaint = (GameObject)global::UnityEngine.Object.Instantiate(Resources.Load("props/gateblend"));
                        applyLayerToChildren(edObjectToPaint.transform, LayerMask.NameToLayer("Ignore Raycast"));
                        edObjectToPaint.name = "gateblend";
                        parentObjectKeepScale(edObjectToPaint, level);
                        Game.scanAndReplaceMaterialsSingle(edObjectToPaint.transform, levelData.environment);
                        addColliderIfNonExistent(edObjectToPaint);
                        edObjectToPaint.transform.position = cameraPosition;
                    }
                    if (GUI.Button(new Rect(430f, 350f, 80f, 25f), "Horizontal"))
                    {
                        edObjectToPaint = (GameObject)global::UnityEngine.Object.Instantiate(Resources.Load("props/horizontalgate"));
                        applyLayerToChildren(edObjectToPaint.transform, LayerMask.NameToLayer("Ignore Raycast"));
                        edObjectToPaint.name = "horizontalgate";
                        parentObjectKeepScale(edObjectToPaint, level);
                        Game.scanAndReplaceMaterialsSingle(edObjectToPaint.transform, levelData.environment);
                        addColliderIfNonExistent(edObjectToPaint);
                        edObjectToPaint.transform.position = cameraPosition;
                    }
                    GUI.Box(new Rect(430f, 380f, 250f, 50f), "<color=orange>Blends:</color>", textStyle);
                    if (GUI.Button(new Rect(430f, 400f, 60f, 25f), "Rocket"))
                    {
                        edObjectToPaint = (GameObject)global::UnityEngine.Object.Instantiate(Resources.Load("props/projectilerocketblend"));
                        applyLayerToChildren(edObjectToPaint.transform, LayerMask.NameToLayer("Ignore Raycast"));
                        edObjectToPaint.name = "projectilerocketblend";
                        parentObjectKeepScale(edObjectToPaint, level);
                        Game.scanAndReplaceMaterialsSingle(edObjectToPaint.transform, levelData.environment);
                        addColliderIfNonExistent(edObjectToPaint);
                        edObjectToPaint.transform.position = cameraPosition;
                    }
                    if (GUI.Button(new Rect(490f, 400f, 60f, 25f), "Pumpkin"))
                    {
                        edObjectToPaint = (GameObject)global::UnityEngine.Object.Instantiate(Resources.Load("props/pumpkintrigger"));
                        applyLayerToChildren(edObjectToPaint.transform, LayerMask.NameToLayer("Ignore Raycast"));
                        edObjectToPaint.name = "pumpkintrigger";
                        parentObjectKeepScale(edObjectToPaint, level);
                        Game.scanAndReplaceMaterialsSingle(edObjectToPaint.transform, levelData.environment);
                        addColliderIfNonExistent(edObjectToPaint);
                        edObjectToPaint.transform.position = cameraPosition;
                    }
                    GUI.Box(new Rect(430f, 430f, 250f, 50f), "<color=orange>Platforms:</color>", textStyle);
                    if (GUI.Button(new Rect(430f, 450f, 160f, 25f), "Ghost spikes platforms"))
                    {
                        edObjectToPaint = (GameObject)global::UnityEngine.Object.Instantiate(Resources.Load("props/ghostplatformspikes"));
                        applyLayerToChildren(edObjectToPaint.transform, LayerMask.NameToLayer("Ignore Raycast"));
                        edObjectToPaint.name = "ghostplatformspikes";
                        parentObjectKeepScale(edObjectToPaint, level);
                        Game.scanAndReplaceMaterialsSingle(edObjectToPaint.transform, levelData.environment);
                        addColliderIfNonExistent(edObjectToPaint);
                        edObjectToPaint.transform.position = cameraPosition;
                    }
                    GUI.Box(new Rect(430f, 480f, 250f, 50f), "<color=orange>Other:</color>", textStyle);
                    if (GUI.Button(new Rect(430f, 500f, 60f, 25f), "Marker"))
                    {
                        edObjectToPaint = (GameObject)global::UnityEngine.Object.Instantiate(Resources.Load("props/splitlocationmarker"));
                        applyLayerToChildren(edObjectToPaint.transform, LayerMask.NameToLayer("Ignore Raycast"));
                        edObjectToPaint.name = "splitlocationmarker";
                        parentObjectKeepScale(edObjectToPaint, level);
                        Game.scanAndReplaceMaterialsSingle(edObjectToPaint.transform, levelData.environment);
                        addColliderIfNonExistent(edObjectToPaint);
                        edObjectToPaint.transform.position = cameraPosition;
                    }
                    if (GUI.Button(new Rect(490f, 500f, 60f, 25f), "Cannon"))
                    {
                        edObjectToPaint = (GameObject)global::UnityEngine.Object.Instantiate(Resources.Load("props/cannonmesh"));
                        applyLayerToChildren(edObjectToPaint.transform, LayerMask.NameToLayer("Ignore Raycast"));
                        edObjectToPaint.name = "cannonmesh";
                        parentObjectKeepScale(edObjectToPaint, level);
                        Game.scanAndReplaceMaterialsSingle(edObjectToPaint.transform, levelData.environment);
                        addColliderIfNonExistent(edObjectToPaint);
                        edObjectToPaint.transform.position = cameraPosition;
                    }
                    if (GUI.Button(new Rect(550f, 500f, 60f, 25f), "DNO"))
                    {
                        edObjectToPaint = (GameObject)global::UnityEngine.Object.Instantiate(Resources.Load("props/dno"));
                        applyLayerToChildren(edObjectToPaint.transform, LayerMask.NameToLayer("Ignore Raycast"));
                        edObjectToPaint.name = "dno";
                        parentObjectKeepScale(edObjectToPaint, level);
                        Game.scanAndReplaceMaterialsSingle(edObjectToPaint.transform, levelData.environment);
                        addColliderIfNonExistent(edObjectToPaint);
                        edObjectToPaint.transform.position = cameraPosition;
                    }
                    if (GUI.Button(new Rect(610f, 500f, 60f, 25f), "DA"))
                    {
                        edObjectToPaint = (GameObject)global::UnityEngine.Object.Instantiate(Resources.Load("props/da"));
                        applyLayerToChildren(edObjectToPaint.transform, LayerMask.NameToLayer("Ignore Raycast"));
                        edObjectToPaint.name = "da";
                        parentObjectKeepScale(edObjectToPaint, level);
                        Game.scanAndReplaceMaterialsSingle(edObjectToPaint.transform, levelData.environment);
                        addColliderIfNonExistent(edObjectToPaint);
                        edObjectToPaint.transform.position = cameraPosition;
                    }
                    GUI.Box(new Rect(430f, 530f, 250f, 50f), "<color=orange>Advanced custom:</color>", textStyle);
                    GUI.contentColor = Color.white;
                    GUI.skin.label.alignment = TextAnchor.MiddleCenter;
                    // Custom item: StringItems is loaded as a resource path and StringItems2
                    // becomes the preview's name, and so the prefab name it is saved under; the
                    // Info tab pairs props/cannonmesh with cannonmesh as an example.
                    StringItems = GUI.TextField(new Rect(430f, 550f, 130f, 25f), StringItems ?? "", 100);
                    StringItems2 = GUI.TextField(new Rect(565f, 550f, 60f, 25f), StringItems2 ?? "", 30);
                    if (GUI.Button(new Rect(625f, 550f, 60f, 25f), "Set"))
                    {
                        if (char.TryParse(StringItems, out FloatItems))
                        {
                            FloatItems = char.Parse(StringItems);
                        }
                        if (char.TryParse(StringItems2, out FloatItems2))
                        {
                            FloatItems2 = char.Parse(StringItems2);
                        }
                        edObjectToPaint = (GameObject)global::UnityEngine.Object.Instantiate(Resources.Load(StringItems));
                        applyLayerToChildren(edObjectToPaint.transform, LayerMask.NameToLayer("Ignore Raycast"));
                        parentObjectKeepScale(edObjectToPaint, level);
                        edObjectToPaint.name = StringItems2;
                        Game.scanAndReplaceMaterialsSingle(edObjectToPaint.transform, levelData.environment);
                        addColliderIfNonExistent(edObjectToPaint);
                        edObjectToPaint.transform.position = cameraPosition;
                    }
                    GUI.Box(new Rect(429f, 580f, 250f, 240f), "<color=red>Save your level before adding those items</color>", warningStyle);
                    GUI.Box(new Rect(429f, 600f, 250f, 240f), "<color=red>Add them at the end</color>", warningStyle);
                    GUI.Box(new Rect(429f, 620f, 250f, 240f), "<color=red>After you added them, your level editor will</color>", warningStyle);
                    GUI.Box(new Rect(429f, 640f, 250f, 240f), "<color=red>be buggy and some items will be invisible</color>", warningStyle);

                }
                else
                {
                    StringMenu1 = "Main";
                }
                // Location tab: each preset moves the camera and places the grid below it.
                if (Lee3)
                {
                    StringMenu2 = "<color=orange>Location</color>";
                    GUI.Box(new Rect(430f, 300f, 250f, 50f), "<color=orange>Camera:  </color>", textStyle);
                    GUI.Box(new Rect(430f, 320f, 250f, 50f), "Location :  " + cameraRoot.transform.position, textStyle);
                    if (GUI.Button(new Rect(430f, 340f, 60f, 25f), "Default"))
                    {
                        cameraRoot.transform.position = new Vector3(0f, 20f, 0f);
                        grid.transform.position = new Vector3(0f, 0f, 0f);
                    }
                    if (GUI.Button(new Rect(490f, 340f, 60f, 25f), "Under"))
                    {
                        cameraRoot.transform.position = new Vector3(0f, -1000f, 0f);
                        grid.transform.position = new Vector3(0f, -1050f, 0f);
                    }
                    if (GUI.Button(new Rect(550f, 340f, 60f, 25f), "Above"))
                    {
                        cameraRoot.transform.position = new Vector3(0f, 1000f, 0f);
                        grid.transform.position = new Vector3(0f, 980f, 0f);
                    }
                    if (GUI.Button(new Rect(430f, 370f, 60f, 25f), "Dead"))
                    {
                        cameraRoot.transform.position = new Vector3(0f, -5f, 0f);
                        grid.transform.position = new Vector3(0f, -12f, 0f);
                    }
                    if (GUI.Button(new Rect(490f, 370f, 90f, 25f), "Shaking Area"))
                    {
                        cameraRoot.transform.position = new Vector3(100000f, 100000f, 0f);
                        grid.transform.position = new Vector3(100000f, 99990f, 0f);
                    }
                    if (GUI.Button(new Rect(580f, 370f, 90f, 25f), "Buggy Area"))
                    {
                        cameraRoot.transform.position = new Vector3(999999f, 999999f, 999999f);
                        grid.transform.position = new Vector3(999999f, 999990f, 999999f);
                    }
                    // Steps the camera 100 units along one world axis; the grid stays put.
                    if (GUI.Button(new Rect(430f, 400f, 60f, 25f), "+100x"))
                    {
                        cameraRoot.transform.position += new Vector3(100f, 0f, 0f);
                    }
                    if (GUI.Button(new Rect(490f, 400f, 60f, 25f), "+100y"))
                    {
                        cameraRoot.transform.position += new Vector3(0f, 100f, 0f);
                    }
                    if (GUI.Button(new Rect(550f, 400f, 60f, 25f), "+100z"))
                    {
                        cameraRoot.transform.position += new Vector3(0f, 0f, 100f);
                    }
                    if (GUI.Button(new Rect(430f, 430f, 60f, 25f), "-100x"))
                    {
                        cameraRoot.transform.position += new Vector3(-100f, 0f, 0f);
                    }
                    if (GUI.Button(new Rect(490f, 430f, 60f, 25f), "-100y"))
                    {
                        cameraRoot.transform.position += new Vector3(0f, -100f, 0f);
                    }
                    if (GUI.Button(new Rect(550f, 430f, 60f, 25f), "-100z"))
                    {
                        cameraRoot.transform.position += new Vector3(0f, 0f, -100f);
                    }
                    GUI.Box(new Rect(430f, 460f, 250f, 50f), "Custom:", textStyle);
                    StringTest1 = GUI.TextField(new Rect(430f, 480f, 50f, 25f), StringTest1 ?? "", 8);
                    StringTest2 = GUI.TextField(new Rect(490f, 480f, 50f, 25f), StringTest2 ?? "", 8);
                    StringTest3 = GUI.TextField(new Rect(550f, 480f, 50f, 25f), StringTest3 ?? "", 8);
                    // Parses each field; a field that fails shows ERROR and, since TryParse writes
                    // 0 on failure, that axis becomes 0, so x 5, y abc, z 0 moves the camera to
                    // (5, 0, 0).
                    if (GUI.Button(new Rect(610f, 480f, 50f, 25f), "Set"))
                    {
                        if (float.TryParse(StringTest1, out FloatTest1))
                        {
                            FloatTest1 = float.Parse(StringTest1);
                        }
                        else
                        {
                            StringTest1 = "ERROR";
                        }
                        if (float.TryParse(StringTest2, out FloatTest2))
                        {
                            FloatTest2 = float.Parse(StringTest2);
                        }
                        else
                        {
                            StringTest2 = "ERROR";
                        }
                        if (float.TryParse(StringTest3, out FloatTest3))
                        {
                            FloatTest3 = float.Parse(StringTest3);
                        }
                        else
                        {
                            StringTest3 = "ERROR";
                        }
                        cameraRoot.transform.position = new Vector3(FloatTest1, FloatTest2, FloatTest3);
                    }
                    GUI.Box(new Rect(430f, 520f, 250f, 50f), "<color=orange>Grid:</color>  ", textStyle);
                    GUI.contentColor = Color.white;
                    GUI.Box(new Rect(430f, 540f, 250f, 50f), "Location :  " + grid.transform.position, textStyle);
                    // Moves the grid to 20 units below the camera.
                    if (GUI.Button(new Rect(430f, 560f, 240f, 25f), "Spawn the grid on your location"))
                    {
                        grid.transform.position = cameraRoot.transform.position;
                        grid.transform.position += new Vector3(0f, -20f, 0f);
                    }
                    if (GUI.Button(new Rect(430f, 590f, 60f, 25f), "+10"))
                    {
                        grid.transform.position += new Vector3(0f, 10f, 0f);
                    }
                    if (GUI.Button(new Rect(490f, 590f, 60f, 25f), "-10"))
                    {
                        grid.transform.position += new Vector3(0f, -10f, 0f);
                    }
                }
                else
                {
                    StringMenu2 = "Location";
                }
                if (Lee2)
                {
                    StringMenu3 = "<color=orange>Info</color>";
                    GUI.Box(new Rect(430f, 300f, 250f, 50f), "<color=orange>Binds:</color>", textStyle);
                    GUI.Box(new Rect(430f, 320f, 250f, 50f), "Arrows = move your item by 0.1f", textStyle);
                    GUI.Box(new Rect(430f, 340f, 250f, 50f), "1 / 2 = move your item up and down by 0.1f", textStyle);
                    GUI.Box(new Rect(430f, 360f, 250f, 50f), "Rotate + P = rotate your item by 0.1f", textStyle);
                    GUI.Box(new Rect(430f, 390f, 250f, 50f), "<color=orange>Advanced custom exemple:</color>", textStyle);
                    GUI.Box(new Rect(430f, 410f, 250f, 50f), "PATH/ID: props/cannonmesh", textStyle);
                    GUI.Box(new Rect(430f, 430f, 250f, 50f), "ID: cannonmesh", textStyle);
                    GUI.Box(new Rect(430f, 450f, 250f, 50f), "If the ID is not in the string list and", textStyle);
                    GUI.Box(new Rect(430f, 470f, 250f, 50f), "you start the game,", textStyle);
                    GUI.Box(new Rect(430f, 490f, 250f, 50f), "it will freeze.", textStyle);
                    GUI.Box(new Rect(430f, 520f, 250f, 50f), "<color=orange>Tips:</color>", textStyle);
                    GUI.Box(new Rect(430f, 540f, 250f, 50f), "Restart your game if you made", textStyle);
                    GUI.Box(new Rect(430f, 560f, 250f, 50f), "a level with the LEE items", textStyle);

                }
                else
                {
                    StringMenu3 = "Info";
                }
            }
            GameCursor.draw();
            RenderSettings.skybox = Resources.Load<Material>("Environment/Materials/Skybox" + levelData.environment);
            GUI.matrix = matrixBeforeMenu;
            if (SeumUI.iconButton(LevelEditorPsd.settings_area_rect, IconButtonType.Settings))
            {
                displayLevelSettings = true;
            }
            if (SeumUI.iconButton(LevelEditorPsd.help_area_rect, IconButtonType.Help))
            {
                displayingHelp = Time.frameCount;
            }
            // Play needs a character, gate and beer plus the See all filter, because filtered
            // objects are inactive. It writes the level to the temporary file and loads the Game
            // scene; Start reloads that file when the editor returns.
            bool canPlay = validationResult.hasCharacter && validationResult.hasGate && validationResult.hasTaunt && visibility == 0;
            if (SeumUI.iconButton(LevelEditorPsd.play_area_rect, IconButtonType.Play, (canPlay ? ButtonType.Normal : ButtonType.Disabled)))
            {
                if (canPlay)
                {
                    string loadCustomLevelPath = saveLevelTemp();
                    Game.startedFrom = StartedFrom.LEVEL_EDITOR;
                    Game.loadCustomLevelPath = loadCustomLevelPath;
                    GameCursor.lockCursor();
                    SceneManager.LoadScene("Game");
                }
                else if (visibility != 0)
                {
                    postAnnouncement(Strings.UI.checkSeeAll);
                }
                else
                {
                    postAnnouncement(Strings.UI.levelRequirements);
                }
            }
            // DLC world filter, three checkboxes acting as radio buttons; choosing one sets every
            // object with a Visibility property active or inactive by its value. With filter 2, an
            // object with Visibility 1 is hidden while objects with 0 or 2 stay shown.
            if (Game.hasDLC(DLC.DRUNK_SIDE_OF_THE_MOON))
            {
                for (int k = 0; k < 3; k++)
                {
                    Rect rect = UnityUtils.moveRect(LevelEditorPsd.play_area_rect, 150f, k * 50);
                    rect.width -= 350f;
                    bool flag3 = k == visibility;
                    SeumUI.propertyCheckbox(rect, ref flag3, false, worldVisibility[k]);
                    if (flag3 && k != visibility)
                    {
                        for (int l = 0; l < levelData.edObjectsData.Count; l++)
                        {
                            IntProperty intProperty = getIntProperty(levelData.edObjectsData[l], "Visibility");
                            if (intProperty == null) continue;
                            // Finds the scene object whose name matches the record among level's
                            // children.
                            GameObject gameObject = null;
                            for (int m = 0; m < level.transform.childCount; m++)
                            {
                                if (level.transform.GetChild(m).name == levelData.edObjectsData[l].name)
                                {
                                    gameObject = level.transform.GetChild(m).gameObject;
                                }
                            }
                            bool active = true;
                            switch (k)
                            {
                                case 0:
                                    active = true;
                                    break;
                                case 1:
                                    active = intProperty.value != 2;
                                    break;
                                case 2:
                                    active = intProperty.value != 1;
                                    break;
                            }
                            gameObject.SetActive(active);
                        }
                        visibility = k;
                    }
                }
            }
            SeumUI.unstashMatrix();
            // Inspector for a single selected object other than the character.
            if (isSelectedPanelVisible())
            {
                SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleRight);
                LevelEditorPsd.draw_selected_panel();
                GameObject selectedEdObject = selectedEdObjects[0];
                EdObjectData edObjectData = dataForEdObject(selectedEdObject);
                int propertyCount = 0;
                float propertyY;
                // For ordinary objects: properties, a path section when waypoints exist, Add
                // waypoint, the target list and, for triggers, Add target.
                if (!isEdObjectWaypoint(selectedEdObject))
                {
                    EdObjectMetadata metadata = metadataForPrefab(edObjectsMetadata, edObjectData.prefab);
                    propertyCount = displayEdObjectProperties(metadata, edObjectData, propertyCount);
                    if (edObjectData.waypoints.Count > 0)
                    {
                        EdObjectMetadata pathMetadata = metadataForPrefab(edObjectsMetadata, "ED_Path");
                        propertyCount = displayEdObjectProperties(pathMetadata, edObjectData, propertyCount);
                    }
                    // Rows stack downward; a half-row gap follows the properties when there are
                    // any.
                    propertyY = propertyCount * LevelEditorPsd.selected_property1_rect.height;
                    if (propertyCount > 0)
                    {
                        propertyY += LevelEditorPsd.selected_property1_rect.height * 0.5f;
                    }
                    // The first waypoint also gives the object path properties and a line
                    // renderer. The new waypoint goes first in the path, is selected, and is
                    // shifted to the camera's right by its size plus one unit so it does not
                    // overlap its base.
                    if (SeumUI.propertyIconButton(UnityUtils.moveRect(LevelEditorPsd.selected_property1_rect, 0f, propertyY), Strings.UI.addWaypoint, IconButtonType.AddWaypoint))
                    {
                        if (edObjectData.waypoints.Count == 0)
                        {
                            edObjectData.waypoints = new List<string>();
                            EdObjectMetadata pathMetadata = metadataForPrefab(edObjectsMetadata, "ED_Path");
                            copyInitialPropertiesFromMetadata(pathMetadata, edObjectData);
                            LineRenderer lineRenderer = selectedEdObject.AddComponent<LineRenderer>();
                            Material material = (Material)Resources.Load("LevelEditor/Materials/WaypointLine", typeof(Material));
                            lineRenderer.materials = new Material[1] { material };
                        }
                        GameObject waypoint = createWaypoint(selectedEdObject, selectedEdObject.transform, edObjectData, 0);
                        selectEdObject(waypoint);
                        Collider edObjectCollider = getEdObjectCollider(waypoint);
                        Vector3 offset = calculateEdObjectMoveOffsetRightOfCamera(edObjectCollider.bounds);
                        moveSelectedEdObjects(offset);
                        addLevelStateToStack();
                    }
                    propertyY += LevelEditorPsd.selected_property1_rect.height;
                    propertyY += LevelEditorPsd.selected_property1_rect.height * 0.5f;
                    // Removal waits until after the loop, so the target list is not changed while
                    // its rows are drawn.
                    int targetIndexToRemove = -1;
                    if (edObjectData.activateTargets.Count > 0)
                    {
                        SeumUI.propertyLabel(UnityUtils.moveRect(LevelEditorPsd.selected_property1_rect, 0f, propertyY), Strings.UI.targets);
                        propertyY += LevelEditorPsd.selected_property1_rect.height;
                    }
                    for (int i = 0; i < edObjectData.activateTargets.Count; i++)
                    {
                        string targetName = edObjectData.activateTargets[i];
                        // Button 1 selects the target, button 2 marks it for removal.
                        int clickedButton = SeumUI.propertyTwoIconButtons(UnityUtils.moveRect(LevelEditorPsd.selected_property1_rect, 0f, propertyY), i + 1 + ". " + Strings.UI.target, IconButtonType.Origin, IconButtonType.Remove);
                        switch (clickedButton)
                        {
                            case 1:
                                {
                                    GameObject target = GameObject.Find(targetName);
                                    selectEdObject(target);
                                    break;
                                }
                            case 2:
                                targetIndexToRemove = i;
                                break;
                        }
                        propertyY += LevelEditorPsd.selected_property1_rect.height;
                    }
                    if (edObjectData.activateTargets.Count > 0)
                    {
                        propertyY += LevelEditorPsd.selected_property1_rect.height * 0.5f;
                    }
                    // Removing a link also undoes its triggersRequired increment on the target.
                    if (targetIndexToRemove != -1)
                    {
                        string removedTargetName = edObjectData.activateTargets[targetIndexToRemove];
                        edObjectData.activateTargets.RemoveAt(targetIndexToRemove);
                        decrementTriggersRequired(removedTargetName);
                        addLevelStateToStack();
                    }
                    if (edObjectData.prefab == "ED_Trigger" || edObjectData.prefab == "ED_RingTrigger")
                    {
                        // Starts target picking for this trigger and clears the selection; the
                        // pick itself happens in Update.
                        if (SeumUI.propertyIconButton(UnityUtils.moveRect(LevelEditorPsd.selected_property1_rect, 0f, propertyY), Strings.UI.addTarget, IconButtonType.AddWaypoint))
                        {
                            edObjectLookingForTarget = selectedEdObject;
                            startLookingForTargetFrame = Time.frameCount;
                            deselectEdObjects();
                        }
                        propertyY += LevelEditorPsd.selected_property1_rect.height + 20f;
                    }
                }
                else
                {
                    EdObjectMetadata waypointMetadata = metadataForPrefab(edObjectsMetadata, "ED_Waypoint");
                    propertyCount = displayEdObjectProperties(waypointMetadata, edObjectData, propertyCount);
                    propertyY = propertyCount * LevelEditorPsd.selected_property1_rect.height;
                    propertyY += LevelEditorPsd.selected_property1_rect.height;
                    if (SeumUI.propertyIconButton(UnityUtils.moveRect(LevelEditorPsd.selected_property1_rect, 0f, propertyY), Strings.UI.addWaypoint, IconButtonType.AddWaypoint))
                    {
                        GameObject waypointBaseEdObject = getWaypointBaseEdObject(selectedEdObject);
                        EdObjectData waypointBaseData = dataForEdObject(waypointBaseEdObject);
                        int waypointIndex = waypointBaseData.waypoints.IndexOf(edObjectData.name);
                        GameObject newWaypoint = createWaypoint(waypointBaseEdObject, selectedEdObject.transform, waypointBaseData, waypointIndex + 1, edObjectData);
                        selectEdObject(newWaypoint);
                        addLevelStateToStack();
                    }
                    propertyY += LevelEditorPsd.selected_property1_rect.height;
                }
                SeumUI.unstashMatrix();
            }
        }
        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
        drawAnnouncement();
        GameCursor.draw();
        SeumUI.unstashMatrix();
        OneLiners.drawSubtitles();
        LevelTransition.draw();
    }

    /// <summary>
    /// Draws one help row: binding icons or keycaps, optional delimiters between them, then the
    /// text. Rows are 0.9 slot heights apart, 18 per column, with columns 1000 units apart, so
    /// index 20 is column 1, row 2.
    /// </summary>
    private void drawShortcutHint(string[] bindings, string text, int index, string bindingsDelimiter = "")
    {
        int hintsPerColumn = 18;
        float hintY = LevelEditorHelpPsd.textSlot_rect.height * (index % hintsPerColumn) * 0.9f;
        float columnX = (index / hintsPerColumn) * 1000f;
        for (int i = 0; i < bindings.Length; i++)
        {
            string binding = bindings[i];
            int spacing = 6;
            if (binding == "lmb")
            {
                LevelEditorHelpPsd.draw_lmb(columnX + LevelEditorHelpPsd.lmb_rect.width * i + (i * spacing), hintY);
            }
            else if (binding == "rmb")
            {
                LevelEditorHelpPsd.draw_rmb(columnX + LevelEditorHelpPsd.rmb_rect.width * i + (i * spacing), hintY);
            }
            else if (binding == "mouseWheel")
            {
                LevelEditorHelpPsd.draw_scrollWheel(columnX + LevelEditorHelpPsd.scrollWheel_rect.width * i + (i * spacing), hintY);
            }
            else
            {
                // Keycaps advance by 0.8 keycap widths plus 6 units of spacing; with a delimiter
                // each later keycap also shifts by one delimiter width per preceding key.
                float delimiterWidth = 0f;
                if (i > 0 && bindingsDelimiter != string.Empty)
                {
                    delimiterWidth = LevelEditorHelpPsd.keycap_rect.width * 0.8f;
                    SeumUI.label(UnityUtils.moveRect(LevelEditorHelpPsd.keycap_rect, columnX + delimiterWidth * i + (i * spacing) + (i - 1) * delimiterWidth, hintY), bindingsDelimiter, 30, TextAnchor.MiddleCenter, "#FFFFFF", "#000000");
                }
                float keycapX = columnX + LevelEditorHelpPsd.keycap_rect.width * 0.8f * i + (i * spacing) + i * delimiterWidth;
                LevelEditorHelpPsd.draw_keycap(keycapX, hintY);
                if (binding.StartsWith("arrow"))
                {
                    if (binding == "arrowUp")
                    {
                        LevelEditorHelpPsd.draw_arrowUp(keycapX, hintY);
                    }
                    else if (binding == "arrowDown")
                    {
                        LevelEditorHelpPsd.draw_arrowDown(keycapX, hintY);
                    }
                    else if (binding == "arrowLeft")
                    {
                        LevelEditorHelpPsd.draw_arrowLeft(keycapX, hintY);
                    }
                    else if (binding == "arrowRight")
                    {
                        LevelEditorHelpPsd.draw_arrowRight(keycapX, hintY);
                    }
                }
                else
                {
                    SeumUI.label(UnityUtils.moveRect(LevelEditorHelpPsd.keycap_rect, keycapX, hintY), binding, 20, TextAnchor.MiddleCenter, "#FFFFFF", "#000000");
                }
            }
        }
        SeumUI.label(UnityUtils.moveRect(LevelEditorHelpPsd.textSlot_rect, columnX, hintY), "-  " + text, 30, TextAnchor.MiddleLeft, "#debd95");
    }

    /// <summary>
    /// True only for a single selected object that is not the character.
    /// </summary>
    private bool isSelectedPanelVisible()
    {
        if (selectedEdObjects.Count == 1)
        {
            return !isEdObjectCharacter(selectedEdObjects[0]);
        }
        return false;
    }

    /// <summary>
    /// Clones the path base as a waypoint named base name plus -waypoint plus a suffix, which
    /// getWaypointBaseName parses back. It takes properties from initialData or the ED_Waypoint
    /// metadata, is inserted into the base's path at insertIndex, gets the waypoint material, and
    /// the base's line is redrawn.
    /// </summary>
    private GameObject createWaypoint(GameObject waypointBase, Transform initialTransform, EdObjectData waypointBaseData, int insertIndex, EdObjectData initialData = null)
    {
        GameObject waypoint = global::UnityEngine.Object.Instantiate(waypointBase, initialTransform.position, initialTransform.rotation);
        UnityEngine.Object.DestroyImmediate(waypoint.GetComponent<LineRenderer>());
        EdObjectData edObjectData = new EdObjectData();
        edObjectData.name = waypointBaseData.name + "-waypoint" + getNextEdObjectNumberSuffix();
        edObjectData.prefab = waypointBaseData.prefab;
        edObjectData.position = waypoint.transform.position;
        edObjectData.rotation = waypoint.transform.rotation;
        if (initialData != null)
        {
            copyPropertiesFromOtherData(initialData, edObjectData);
        }
        else
        {
            EdObjectMetadata edObjectMetadata = metadataForPrefab(edObjectsMetadata, "ED_Waypoint");
            copyInitialPropertiesFromMetadata(edObjectMetadata, edObjectData);
        }
        levelData.edObjectsData.Add(edObjectData);
        waypoint.AddComponent<EditorObjectId>().dataRef = edObjectData;
        waypointBaseData.waypoints.Insert(insertIndex, edObjectData.name);
        waypoint.name = edObjectData.name;
        waypoint.layer = LayerMask.NameToLayer("LevelEditorObject");
        parentObjectKeepScale(waypoint, level);
        changeMaterialsForEdObject(waypoint, "EdObjectWaypoint");
        refreshLineRendererPositions(waypointBase, waypointBaseData);
        return waypoint;
    }

    /// <summary>
    /// Draws inspector rows for one metadata entry and returns the running row count, so callers
    /// can stack several sections. Visibility rows come first only with the DLC, in the first
    /// section (count 0) and not for waypoints; a change there is copied to all the object's
    /// waypoints.
    /// </summary>
    private int displayEdObjectProperties(EdObjectMetadata metadata, EdObjectData data, int propertyCount)
    {
        int num = propertyCount;
        if (Game.hasDLC(DLC.DRUNK_SIDE_OF_THE_MOON) && num == 0 && !isEdObjectWaypoint(selectedEdObjects[0]))
        {
            for (int i = 0; i < 3; i++)
            {
                Rect rect = UnityUtils.moveRect(LevelEditorPsd.selected_property1_rect, 0f, propertyCount++ * LevelEditorPsd.selected_property1_rect.height);
                IntProperty intProperty = getIntProperty(data, "Visibility");
                if (intProperty != null)
                {
                    bool on = intProperty.value == i;
                    SeumUI.propertyCheckbox(rect, ref on, false, edObjectVisibility[i]);
                    if (intProperty.value != i && on)
                    {
                        intProperty.value = i;
                        if (data.waypoints != null)
                        {
                            for (int j = 0; j < levelData.edObjectsData.Count; j++)
                            {
                                for (int k = 0; k < data.waypoints.Count; k++)
                                {
                                    if (levelData.edObjectsData[j].name == data.waypoints[k])
                                    {
                                        IntProperty intProperty2 = getIntProperty(levelData.edObjectsData[j], "Visibility");
                                        if (intProperty2 != null)
                                        {
                                            intProperty2.value = i;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        if (metadata != null)
        {
            foreach (StringPropertyMeta stringPropertyMeta in metadata.stringProperties)
            {
                if (!stringPropertyMeta.showInInspector)
                {
                    continue;
                }
                Rect position = UnityUtils.moveRect(LevelEditorPsd.selected_property1_rect, 0f, propertyCount++ * LevelEditorPsd.selected_property1_rect.height);
                StringProperty stringProperty = getStringProperty(data, stringPropertyMeta.name);
                // The loop property shows as two checkboxes over three allowed values: a checked
                // Loop stores value 0; otherwise a checked Travel back stores value 1 and an
                // unchecked one value 2.
                if (stringPropertyMeta.name == "loop")
                {
                    bool loops = stringProperty.value == stringPropertyMeta.allowedValues[0];
                    SeumUI.propertyCheckbox(position, ref loops, true, Strings.UI.loop);
                    if (loops)
                    {
                        stringProperty.value = stringPropertyMeta.allowedValues[0];
                        continue;
                    }
                    position = UnityUtils.moveRect(LevelEditorPsd.selected_property1_rect, 0f, propertyCount++ * LevelEditorPsd.selected_property1_rect.height);
                    bool travelsBack = stringProperty.value == stringPropertyMeta.allowedValues[1];
                    SeumUI.propertyCheckbox(position, ref travelsBack, false, getTranslatedDescriptiveName(stringPropertyMeta.descriptiveName));
                    stringProperty.value = (travelsBack ? stringPropertyMeta.allowedValues[1] : stringPropertyMeta.allowedValues[2]);
                }
                else
                {
                    stringProperty.value = SeumUI.propertyTextField(position, stringProperty.value, getTranslatedDescriptiveName(stringPropertyMeta.descriptiveName));
                }
            }
            foreach (IntPropertyMeta intPropertyMeta in metadata.intProperties)
            {
                if (intPropertyMeta.showInInspector)
                {
                    Rect position = UnityUtils.moveRect(LevelEditorPsd.selected_property1_rect, 0f, propertyCount++ * LevelEditorPsd.selected_property1_rect.height);
                    IntProperty intProperty = getIntProperty(data, intPropertyMeta.name);
                    // Empty text stores 0, while text that is not an integer keeps the previous
                    // value.
                    string newValue = SeumUI.propertyTextField(position, intProperty.value.ToString(), getTranslatedDescriptiveName(intPropertyMeta.descriptiveName));
                    int intValue = intValueFromTextField(newValue);
                    if (intValue != -1)
                    {
                        intProperty.value = intValue;
                    }
                }
            }
            foreach (BoolPropertyMeta boolPropertyMeta in metadata.boolProperties)
            {
                if (boolPropertyMeta.showInInspector)
                {
                    Rect position = UnityUtils.moveRect(LevelEditorPsd.selected_property1_rect, 0f, propertyCount++ * LevelEditorPsd.selected_property1_rect.height);
                    BoolProperty boolProperty = getBoolProperty(data, boolPropertyMeta.name);
                    // Edits the property's value in place through the ref.
                    SeumUI.propertyCheckbox(position, ref boolProperty.value, false, getTranslatedDescriptiveName(boolPropertyMeta.descriptiveName));
                }
            }
        }
        return propertyCount;
    }

    /// <summary>
    /// Maps a metadata display name to its localized string; names not listed give an empty string.
    /// </summary>
    private string getTranslatedDescriptiveName(string descriptiveName)
    {
        string result = string.Empty;
        if (descriptiveName == "Out Time(ms)")
        {
            result = Strings.UI.outTimeMS;
        }
        if (descriptiveName == "Down Time(ms)")
        {
            result = Strings.UI.downTimeMS;
        }
        if (descriptiveName == "Active")
        {
            result = Strings.UI.active;
        }
        if (descriptiveName == "Mute Sounds")
        {
            result = Strings.UI.muteSounds;
        }
        if (descriptiveName == "Travel back")
        {
            result = Strings.UI.travelBack;
        }
        if (descriptiveName == "Start Delay")
        {
            result = Strings.UI.startDelay;
        }
        if (descriptiveName == "Duration")
        {
            result = Strings.UI.duration;
        }
        if (descriptiveName == "Wait Time")
        {
            result = Strings.UI.waitTime;
        }
        if (descriptiveName == "Rotation Speed")
        {
            result = Strings.UI.rotationSpeed;
        }
        if (descriptiveName == "Flip Direction")
        {
            result = Strings.UI.flipDirection;
        }
        if (descriptiveName == "Delay(MS)")
        {
            result = Strings.UI.delayMS;
        }
        if (descriptiveName == "Speed")
        {
            result = Strings.UI.speed;
        }
        if (descriptiveName == "Angle Range")
        {
            result = Strings.UI.angleRange;
        }
        if (descriptiveName == "Offset")
        {
            result = Strings.UI.offset;
        }
        if (descriptiveName == "Player Bounce")
        {
            result = Strings.UI.playerBounce;
        }
        if (descriptiveName == "Projectile Bounce")
        {
            result = Strings.UI.projectileBounce;
        }
        return result;
    }

    /// <summary>
    /// Draws the position handle at the gizmo point while something is selected.
    /// </summary>
    public void onPostRender()
    {
        if (areSelectedEdObjects())
        {
            RuntimeHandles.DoPositionHandle(PositionGizmo.position, Quaternion.identity, RuntimeHandleAxis.None);
        }
    }

    /// <summary>
    /// Parses a settings or inspector number: empty gives 0 and a non-integer gives -1, so callers
    /// treat -1 as no change, and a typed -1 is ignored too.
    /// </summary>
    private int intValueFromTextField(string newValue)
    {
        if (newValue == string.Empty)
        {
            return 0;
        }
        int result = 0;
        if (int.TryParse(newValue, out result))
        {
            return result;
        }
        return -1;
    }

    /// <summary>
    /// Float counterpart: empty gives 0, unparsable text gives -1.
    /// </summary>
    private float floatValueFromTextField(string newValue)
    {
        if (newValue == string.Empty)
        {
            return 0f;
        }
        float result = 0f;
        if (float.TryParse(newValue, out result))
        {
            return result;
        }
        return -1f;
    }

    /// <summary>
    /// True when the cursor is over the palette or, while the inspector is shown, over the
    /// inspector panel extended by one list background height; tested in stretch-matrix
    /// coordinates.
    /// </summary>
    private bool clickedOnUI()
    {
        SeumUI.stashAndReplaceMatrix(SeumUI.stretch);
        bool result = false;
        for (int i = 0; i < uiWindows.Length; i++)
        {
            if (uiWindows[i].Contains(GameCursor.position))
            {
                result = true;
                break;
            }
        }
        Rect rect = LevelEditorPsd.selected_panel_rect;
        rect.height = LevelEditorPsd.selected_panel_y + LevelEditorPsd.selected_panel_height + ListPsd.background_height;
        if (isSelectedPanelVisible() && rect.Contains(GameCursor.position))
        {
            result = true;
        }
        SeumUI.unstashMatrix();
        return result;
    }

    /// <summary>
    /// True when the cursor is over the palette panel, so the wheel scrolls it instead of moving
    /// the grid.
    /// </summary>
    private bool mouseOverEdObjectsPanel()
    {
        SeumUI.stashAndReplaceMatrix(SeumUI.stretch);
        bool result = LevelEditorPsd.edObjects_panel_rect.Contains(GameCursor.position);
        SeumUI.unstashMatrix();
        return result;
    }

    /// <summary>
    /// Arms a 9-frame rotation about the given axis code.
    /// </summary>
    private void rotateEdObject(int rotation)
    {
        edObjectRotateCount = 9;
        edObjectRotation = rotation;
    }

    /// <summary>
    /// Runs one rotation frame on every selected object and its highlight, or on the preview when
    /// nothing is selected, and pushes one snapshot on the last frame. Nine steps of 5 degrees turn
    /// 45 degrees, or 9 degrees with P held.
    /// </summary>
    private void updateEdObjectRotation()
    {
        if (edObjectRotateCount > 0)
        {
            if (selectedEdObjects.Count > 0)
            {
                for (int i = 0; i < selectedEdObjects.Count; i++)
                {
                    rotate(selectedEdObjects[i], true);
                    rotate(selectedEdObjectsHighlights[i]);
                }
            }
            else if (edObjectToPaint != null)
            {
                rotate(edObjectToPaint);
            }
            int remainingRotateCount = edObjectRotateCount - 1;
            edObjectRotateCount = remainingRotateCount;
            if (remainingRotateCount == 0)
            {
                addLevelStateToStack();
            }
        }
    }

    /// <summary>
    /// Turns about the object's own position by -5 degrees, or -1 with P held, on the armed world
    /// axis; level objects also store the new rotation in their record.
    /// </summary>
    private void rotate(GameObject edObject, bool isLevelEdObject = false)
    {
        Transform transform = edObject.transform;
        if (Input.GetKey(KeyCode.P))
        {
            if (edObjectRotation == 1)
            {
                transform.RotateAround(transform.position, Vector3.forward, -1f);
            }
            else if (edObjectRotation == 2)
            {
                transform.RotateAround(transform.position, Vector3.right, -1f);
            }
            else if (edObjectRotation == 3)
            {
                transform.RotateAround(transform.position, Vector3.up, -1f);
            }
            if (isLevelEdObject)
            {
                EdObjectData edObjectData = dataForEdObject(edObject);
                edObjectData.rotation = transform.rotation;
            }
        }
        else
        {
            if (edObjectRotation == 1)
            {
                transform.RotateAround(transform.position, Vector3.forward, -5f);
            }
            else if (edObjectRotation == 2)
            {
                transform.RotateAround(transform.position, Vector3.right, -5f);
            }
            else if (edObjectRotation == 3)
            {
                transform.RotateAround(transform.position, Vector3.up, -5f);
            }
            if (isLevelEdObject)
            {
                EdObjectData edObjectData = dataForEdObject(edObject);
                edObjectData.rotation = transform.rotation;
            }
        }
    }

    /// <summary>
    /// Scans records by prefab for the play and save checks; hasTDSotMObjects marks use of the
    /// three DLC powerups, which saveLevel records in objectSources.
    /// </summary>
    private LevelValidationResult basicLevelValidation()
    {
        LevelValidationResult result = default(LevelValidationResult);
        result.hasCharacter = false;
        result.hasGate = true;
        result.hasTaunt = true;
        result.hasTDSotMObjects = false;
        for (int i = 0; i < levelData.edObjectsData.Count; i++)
        {
            EdObjectData edObjectData = levelData.edObjectsData[i];
            if (edObjectData.prefab == "ED_Gate")
            {
                result.hasGate = true;
            }
            else if (edObjectData.prefab == "ED_Character")
            {
                result.hasCharacter = true;
            }
            else if (edObjectData.prefab == "ED_Taunt")
            {
                result.hasTaunt = true;
            }
            else if (edObjectData.prefab == "ED_PowerupRoar" || edObjectData.prefab == "ED_PowerupRocket" || edObjectData.prefab == "ED_PowerupFlip")
            {
                result.hasTDSotMObjects = true;
            }
        }
        return result;
    }

    /// <summary>
    /// Registers the Vector3 and Quaternion surrogates for every streaming context; saving, loading
    /// and deep copies all use it.
    /// </summary>
    private static SurrogateSelector surrogateForVectorsQuaternions()
    {
        SurrogateSelector surrogateSelector = new SurrogateSelector();
        Vector3SerializationSurrogate vector3Surrogate = new Vector3SerializationSurrogate();
        surrogateSelector.AddSurrogate(typeof(Vector3), new StreamingContext(StreamingContextStates.All), vector3Surrogate);
        QuaternionSerializationSurrogate quaternionSurrogate = new QuaternionSerializationSurrogate();
        surrogateSelector.AddSurrogate(typeof(Quaternion), new StreamingContext(StreamingContextStates.All), quaternionSurrogate);
        return surrogateSelector;
    }

    /// <summary>
    /// Writes a level file, binary with the surrogates or as JSON.
    /// </summary>
    public static void saveLevelData(LevelData dataToSave, string path, bool binary = true)
    {
        if (binary)
        {
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            binaryFormatter.SurrogateSelector = surrogateForVectorsQuaternions();
            FileStream fileStream = File.OpenWrite(path);
            binaryFormatter.Serialize(fileStream, dataToSave);
            fileStream.Close();
        }
        else
        {
            string contents = JsonUtility.ToJson(dataToSave, false);
            File.WriteAllText(path, contents);
        }
    }

    /// <summary>
    /// Returns dirPath unchanged when given; otherwise returns, without creating it, the path
    /// UGC/Level_N with N one above the highest numbered Level_ folder, so Level_1, Level_3 and
    /// Level_x give Level_4.
    /// </summary>
    public static string createLevelDirIfNotExists(string dirPath = null)
    {
        if (string.IsNullOrEmpty(dirPath))
        {
            string ugcDirPath = global::System.IO.Path.Combine(Application.persistentDataPath, "UGC");
            string[] directories = Directory.GetDirectories(ugcDirPath);
            int highestLevelNumber = 0;
            foreach (string path in directories)
            {
                string fileName = global::System.IO.Path.GetFileName(path);
                int levelNumber;
                if (fileName.StartsWith("Level_") && int.TryParse(fileName.Substring("Level_".Length), out levelNumber) && levelNumber > highestLevelNumber)
                {
                    highestLevelNumber = levelNumber;
                }
            }
            int nextLevelNumber = highestLevelNumber + 1;
            string levelDirName = "Level_" + nextLevelNumber;
            return System.IO.Path.Combine(ugcDirPath, levelDirName);
        }
        return dirPath;
    }

    /// <summary>
    /// Writes the play-test copy to Temp/Level.sap, or .json, replacing the previous one, and
    /// returns its path.
    /// </summary>
    private string saveLevelTemp(bool binary = true)
    {
        string tempDirPath = System.IO.Path.Combine(Application.persistentDataPath, "Temp");
        Directory.CreateDirectory(tempDirPath);
        string fileName = "Level" + (binary ? ".sap" : ".json");
        string filePath = System.IO.Path.Combine(tempDirPath, fileName);
        saveLevelData(levelData, filePath, binary);
        return filePath;
    }

    /// <summary>
    /// Saves into the level folder's Content subfolder, tagging DLC content in objectSources, then
    /// renders a 1280 by 720 JPEG preview into the folder from the stored preview pose. The grid
    /// and waypoints are hidden and the environment shown for the shot, and the camera pose and
    /// visibility are restored afterwards.
    /// </summary>
    private void saveLevel(bool binary = true)
    {
        List<ObjectsSource> list = new List<ObjectsSource>();
        if (validationResult.hasTDSotMObjects)
        {
            list.Add(ObjectsSource.DLC1);
        }
        levelData.objectSources = list.ToArray();
        levelDirPath = createLevelDirIfNotExists(levelDirPath);
        string contentDirPath = System.IO.Path.Combine(levelDirPath, "Content");
        // CreateDirectory also creates the level folder itself when it is new.
        Directory.CreateDirectory(contentDirPath);
        string fileName = "Level" + (binary ? ".sap" : ".json");
        string filePath = System.IO.Path.Combine(contentDirPath, fileName);
        saveLevelData(levelData, filePath, binary);
        grid.SetActive(false);
        if (!environmentVisible)
        {
            toggleEnvironment(true);
        }
        toggleWaypointsVisibility(false);
        Vector3 savedPosition = cameraRoot.transform.position;
        Quaternion savedRotation = cameraRoot.transform.rotation;
        Quaternion savedChildRotation = cameraRoot.transform.GetChild(0).rotation;
        cameraRoot.transform.position = levelData.cameraSSPos;
        cameraRoot.transform.rotation = levelData.cameraSSRot;
        cameraRoot.transform.GetChild(0).rotation = levelData.cameraChildSSRot;
        Camera previewCamera = cameraRoot.transform.GetChild(0).GetComponent<Camera>();
        RenderTexture renderTexture = new RenderTexture(1280, 720, 24);
        previewCamera.targetTexture = renderTexture;
        Texture2D previewTexture = new Texture2D(1280, 720, TextureFormat.RGB24, false);
        // Renders once into the render texture, then copies it into the readable texture through
        // RenderTexture.active.
        previewCamera.Render();
        RenderTexture.active = renderTexture;
        previewTexture.ReadPixels(new Rect(0f, 0f, 1280f, 720f), 0, 0);
        previewCamera.targetTexture = null;
        RenderTexture.active = null;
        UnityEngine.Object.Destroy(renderTexture);
        byte[] bytes = previewTexture.EncodeToJPG();
        File.WriteAllBytes(levelDirPath + "/Preview.jpg", bytes);
        cameraRoot.transform.position = savedPosition;
        cameraRoot.transform.rotation = savedRotation;
        cameraRoot.transform.GetChild(0).rotation = savedChildRotation;
        grid.SetActive(true);
        if (!environmentVisible)
        {
            toggleEnvironment(false);
        }
        toggleWaypointsVisibility(true);
    }

    /// <summary>
    /// Hides or shows waypoint objects (names containing waypoint) and every path line under level.
    /// </summary>
    private void toggleWaypointsVisibility(bool visible)
    {
        for (int i = 0; i < level.transform.childCount; i++)
        {
            GameObject child = level.transform.GetChild(i).gameObject;
            if (child.name.Contains("waypoint"))
            {
                child.SetActive(visible);
            }
            LineRenderer lineRenderer = child.GetComponent<LineRenderer>();
            if (lineRenderer != null)
            {
                lineRenderer.enabled = visible;
            }
        }
    }

    /// <summary>
    /// Reads a level file. The binary path sets LevelDataBinder so only permitted types
    /// deserialize, and any exception while deserializing yields an empty default level, while
    /// errors opening the file still propagate. The JSON path reads with JsonUtility.
    /// </summary>
    public static LevelData loadLevelData(string path, bool binary = true)
    {
        LevelData result;
        if (binary)
        {
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            binaryFormatter.SurrogateSelector = surrogateForVectorsQuaternions();
            binaryFormatter.Binder = new LevelDataBinder();
            FileStream fileStream = File.OpenRead(path);
            try
            {
                result = (LevelData)binaryFormatter.Deserialize(fileStream);
            }
            catch
            {
                result = createDefaultEmptyLevelData();
            }
            fileStream.Close();
        }
        else
        {
            string json = File.ReadAllText(path);
            result = JsonUtility.FromJson<LevelData>(json);
        }
        return result;
    }

    /// <summary>
    /// Reads a file and rebuilds the scene from it.
    /// </summary>
    private void loadLevel(string path, bool binary = true)
    {
        LevelData toData = loadLevelData(path, binary);
        createLevelFromData(toData);
    }

    /// <summary>
    /// Rebuilds the scene from fromData, which becomes levelData by reference, so callers pass a
    /// copy when the source must stay unchanged. Version-0 data is upgraded in place and marked
    /// version 1, and every record without Visibility gets 0. Path lines come last because
    /// refreshing them finds waypoints by name, which needs all objects created.
    /// </summary>
    private void createLevelFromData(LevelData fromData)
    {
        resetLevel();
        levelData = fromData;
        List<GameObject> waypointBases = new List<GameObject>();
        List<EdObjectData> waypointBasesData = new List<EdObjectData>();
        foreach (EdObjectData edObjectsDatum in levelData.edObjectsData)
        {
            GameObject edObject = edObjectFromEdData(edObjectsDatum);
            parentObjectKeepScale(edObject, level);
            addColliderIfNonExistent(edObject);
            if (edObjectsDatum.waypoints.Count > 0)
            {
                waypointBases.Add(edObject);
                waypointBasesData.Add(edObjectsDatum);
            }
            // Version-0 upgrade: bounce factors scale by 1000, and animated spikes gain
            // triggersRequired from the fourth int property of their metadata plus one for each
            // trigger that targets them.
            if (levelData.version == 0)
            {
                if (edObjectsDatum.prefab == "ED_BounceSpeaker")
                {
                    foreach (IntProperty intProperty in edObjectsDatum.intProperties)
                    {
                        if (intProperty.name == "bounceFactor" || intProperty.name == "bounceFactorProjectile")
                        {
                            intProperty.value *= 1000;
                        }
                    }
                }
                else if (edObjectsDatum.prefab == "ED_SpikesAnimated")
                {
                    IntPropertyMeta intPropertyMeta = metadataForPrefab(edObjectsMetadata, edObjectsDatum.prefab).intProperties[3];
                    IntProperty triggersRequired = new IntProperty();
                    triggersRequired.name = intPropertyMeta.name;
                    triggersRequired.value = intPropertyMeta.initialValue;
                    edObjectsDatum.intProperties.Add(triggersRequired);
                    foreach (EdObjectData otherData in levelData.edObjectsData)
                    {
                        if (otherData.prefab == "ED_Trigger" || otherData.prefab == "ED_RingTrigger")
                        {
                            if (otherData.activateTargets.IndexOf(edObjectsDatum.name) != -1)
                            {
                                triggersRequired.value++;
                            }
                        }
                    }
                }
            }
            bool hasVisibility = false;
            for (int i = 0; i < edObjectsDatum.intProperties.Count; i++)
            {
                if (edObjectsDatum.intProperties[i].name == "Visibility")
                {
                    hasVisibility = true;
                }
            }
            if (!hasVisibility)
            {
                edObjectsDatum.intProperties.Add(new IntProperty
                {
                    name = "Visibility",
                    value = 0
                });
            }
        }
        levelData.version = 1u;
        Material material = (Material)Resources.Load("LevelEditor/Materials/WaypointLine", typeof(Material));
        for (int j = 0; j < waypointBases.Count; j++)
        {
            GameObject waypointBase = waypointBases[j];
            EdObjectData waypointBaseData = waypointBasesData[j];
            LineRenderer lineRenderer = waypointBase.AddComponent<LineRenderer>();
            lineRenderer.materials = new Material[1] { material };
            refreshLineRendererPositions(waypointBase, waypointBaseData);
        }
    }

    /// <summary>
    /// RoofArch and WallColumn keep their collider on a child named RoofArch; other objects on the
    /// root.
    /// </summary>
    private Collider getEdObjectCollider(GameObject edObject)
    {
        GameObject colliderObject = edObject;
        if (edObject.name.StartsWith("RoofArch") || edObject.name.StartsWith("WallColumn"))
        {
            colliderObject = edObject.transform.Find("RoofArch").gameObject;
        }
        return colliderObject.GetComponent<Collider>();
    }

    /// <summary>
    /// Adds a convex mesh collider from the MeshFilter when the root has no collider, on the
    /// RoofArch child for the two compound prefabs.
    /// </summary>
    private void addColliderIfNonExistent(GameObject edObject)
    {
        if (edObject.GetComponent<Collider>() == null)
        {
            GameObject colliderObject = edObject;
            if (edObject.name.StartsWith("RoofArch") || edObject.name.StartsWith("WallColumn"))
            {
                colliderObject = edObject.transform.Find("RoofArch").gameObject;
            }
            MeshCollider meshCollider = colliderObject.AddComponent<MeshCollider>();
            meshCollider.convex = true;
            meshCollider.sharedMesh = colliderObject.GetComponent<MeshFilter>().mesh;
        }
    }

    /// <summary>
    /// Text before -waypoint: ED_Saw7-waypoint12 gives ED_Saw7. The name must contain -waypoint.
    /// </summary>
    public static string getWaypointBaseName(string waypointName)
    {
        int suffixIndex = waypointName.IndexOf("-waypoint");
        return waypointName.Substring(0, suffixIndex);
    }

    private GameObject getWaypointBaseEdObject(GameObject waypoint)
    {
        return GameObject.Find(getWaypointBaseName(waypoint.name));
    }

    /// <summary>
    /// Index of the level child with this name, or childCount when none matches.
    /// </summary>
    private int dataIndexForEdObject(GameObject edObject)
    {
        int i;
        for (i = 0; i < level.transform.childCount && !(level.transform.GetChild(i).name == edObject.name); i++)
        {
        }
        return i;
    }

    /// <summary>
    /// Linear search of records by name; null when none matches.
    /// </summary>
    private EdObjectData dataForEdObject(GameObject edObject)
    {
        for (int i = 0; i < levelData.edObjectsData.Count; i++)
        {
            if (levelData.edObjectsData[i].name == edObject.name)
            {
                return levelData.edObjectsData[i];
            }
        }
        return null;
    }

    /// <summary>
    /// First metadata entry for the prefab, or null.
    /// </summary>
    public static EdObjectMetadata metadataForPrefab(EdObjectsMetadata edObjectsMetadata, string prefab)
    {
        foreach (EdObjectMetadata result in edObjectsMetadata.metadata)
        {
            if (result.prefab == prefab)
            {
                return result;
            }
        }
        return null;
    }

    /// <summary>
    /// First property with that name, or null; the int and bool versions below work the same way.
    /// </summary>
    public static StringProperty getStringProperty(EdObjectData data, string name)
    {
        foreach (StringProperty stringProperty in data.stringProperties)
        {
            if (stringProperty.name == name)
            {
                return stringProperty;
            }
        }
        return null;
    }

    public static IntProperty getIntProperty(EdObjectData data, string name)
    {
        foreach (IntProperty intProperty in data.intProperties)
        {
            if (intProperty.name == name)
            {
                return intProperty;
            }
        }
        return null;
    }

    public static BoolProperty getBoolProperty(EdObjectData data, string name)
    {
        foreach (BoolProperty boolProperty in data.boolProperties)
        {
            if (boolProperty.name == name)
            {
                return boolProperty;
            }
        }
        return null;
    }

    /// <summary>
    /// Appends one property per metadata entry with its initial value; existing properties are not
    /// checked, so calling twice adds duplicates.
    /// </summary>
    private void copyInitialPropertiesFromMetadata(EdObjectMetadata metadata, EdObjectData data)
    {
        for (int i = 0; i < metadata.stringProperties.Length; i++)
        {
            StringProperty stringProperty = new StringProperty();
            stringProperty.name = metadata.stringProperties[i].name;
            stringProperty.value = metadata.stringProperties[i].initialValue;
            data.stringProperties.Add(stringProperty);
        }
        for (int j = 0; j < metadata.intProperties.Length; j++)
        {
            IntProperty intProperty = new IntProperty();
            intProperty.name = metadata.intProperties[j].name;
            intProperty.value = metadata.intProperties[j].initialValue;
            data.intProperties.Add(intProperty);
        }
        for (int k = 0; k < metadata.boolProperties.Length; k++)
        {
            BoolProperty boolProperty = new BoolProperty();
            boolProperty.name = metadata.boolProperties[k].name;
            boolProperty.value = metadata.boolProperties[k].initialValue;
            data.boolProperties.Add(boolProperty);
        }
    }

    /// <summary>
    /// Copies each property into a new object, so edits to the copy do not reach the source.
    /// </summary>
    private void copyPropertiesFromOtherData(EdObjectData sourceData, EdObjectData destinationData)
    {
        for (int i = 0; i < sourceData.stringProperties.Count; i++)
        {
            StringProperty stringProperty = new StringProperty();
            stringProperty.name = sourceData.stringProperties[i].name;
            stringProperty.value = sourceData.stringProperties[i].value;
            destinationData.stringProperties.Add(stringProperty);
        }
        for (int j = 0; j < sourceData.intProperties.Count; j++)
        {
            IntProperty intProperty = new IntProperty();
            intProperty.name = sourceData.intProperties[j].name;
            intProperty.value = sourceData.intProperties[j].value;
            destinationData.intProperties.Add(intProperty);
        }
        for (int k = 0; k < sourceData.boolProperties.Count; k++)
        {
            BoolProperty boolProperty = new BoolProperty();
            boolProperty.name = sourceData.boolProperties[k].name;
            boolProperty.value = sourceData.boolProperties[k].value;
            destinationData.boolProperties.Add(boolProperty);
        }
    }

    /// <summary>
    /// ED_ names load from LevelEditor/Props/, all others from Props/.
    /// </summary>
    private static string getPropDirectory(string propName)
    {
        if (propName.StartsWith("ED_"))
        {
            return "LevelEditor/Props/";
        }
        return "Props/";
    }

    /// <summary>
    /// Instantiates the prefab at the stored pose with the record's name on the editor layer.
    /// Unless ignoreMaterials is set, highlight names get the selection material and waypoints the
    /// waypoint material.
    /// </summary>
    public static GameObject edObjectFromEdData(EdObjectData data, bool ignoreMaterials = false)
    {
        GameObject gameObject = global::UnityEngine.Object.Instantiate(Resources.Load<GameObject>(getPropDirectory(data.prefab) + data.prefab), data.position, data.rotation);
        gameObject.name = data.name;
        gameObject.layer = LayerMask.NameToLayer("LevelEditorObject");
        if (!ignoreMaterials)
        {
            if (data.name.IndexOf("highlight") != -1)
            {
                changeMaterialsForEdObject(gameObject, "SelectedEdObject");
            }
            else if (isEdObjectWaypoint(gameObject))
            {
                changeMaterialsForEdObject(gameObject, "EdObjectWaypoint");
            }
        }
        return gameObject;
    }

    /// <summary>
    /// Parses the trailing digits, so ED_Gate12 gives 12; a name without trailing digits makes
    /// int.Parse throw.
    /// </summary>
    private static int getNumberAtTheEnd(string str)
    {
        int digitsStart;
        for (digitsStart = str.Length; digitsStart > 0; digitsStart--)
        {
            char c = str[digitsStart - 1];
            if (c < '0' || c > '9')
            {
                break;
            }
        }
        return int.Parse(str.Substring(digitsStart));
    }

    /// <summary>
    /// Waypoint names contain waypoint anywhere; the other predicates below test name prefixes.
    /// </summary>
    public static bool isEdObjectWaypoint(GameObject edObject)
    {
        return edObject.name.IndexOf("waypoint") != -1;
    }

    public static bool isEdObjectPlatform(GameObject edObject)
    {
        return edObject.name.StartsWith("ED_Platform");
    }

    public static bool isEdObjectMovingPlatform(GameObject edObject)
    {
        return edObject.name.StartsWith("ED_MovingPlatform");
    }

    public static bool isEdObjectCharacter(GameObject edObject)
    {
        return edObject.name.StartsWith("ED_Character");
    }

    public static bool isEdObjectBeer(GameObject edObject)
    {
        return edObject.name.StartsWith("ED_Taunt");
    }

    public static bool isEdObjectPortal(GameObject edObject)
    {
        return edObject.name.StartsWith("ED_Gate");
    }

    /// <summary>
    /// Shows the text and restarts its fade.
    /// </summary>
    private static void postAnnouncement(string announcement)
    {
        currentAnnouncement = announcement;
        announcementTime = Time.time;
    }

    /// <summary>
    /// Fades the announcement in over 0.1 s, holds it until 1.1 s and fades it out by 1.6 s, then
    /// goes idle; 1.35 s after posting, alpha is 1 − 0.25 / 0.5 = 0.5. The label is drawn every
    /// frame, fully transparent when idle.
    /// </summary>
    private static void drawAnnouncement()
    {
        float elapsed = Time.time - announcementTime;
        float alpha = 0f;
        if (announcementTime > 0f)
        {
            if (elapsed <= 0.1f)
            {
                alpha = elapsed / 0.1f;
            }
            else if (elapsed <= 1.1f)
            {
                alpha = 1f;
            }
            else if (elapsed < 1.6f)
            {
                alpha = 1f - (elapsed - 1.1f) / 0.5f;
            }
            else
            {
                announcementTime = -1f;
            }
        }
        Color textColor = new Color(1f, 0f, 0f, alpha);
        Color shadowColor = new Color(0f, 0f, 0f, alpha);
        SeumUI.label(new Rect(0f, -200f, SeumUI.LAYOUT_WIDTH, SeumUI.LAYOUT_HEIGHT), currentAnnouncement, 50, TextAnchor.MiddleCenter, UnityUtils.ColorAlphaToHex(textColor), UnityUtils.ColorAlphaToHex(shadowColor));
    }

    /// <summary>
    /// Redraws a path line: point 0 at the base, then each waypoint in list order, found by name.
    /// </summary>
    private void refreshLineRendererPositions(GameObject waypointBase, EdObjectData waypointBaseData)
    {
        List<string> waypoints = waypointBaseData.waypoints;
        Vector3[] positions = new Vector3[waypoints.Count + 1];
        positions[0] = waypointBase.transform.position;
        for (int i = 0; i < waypoints.Count; i++)
        {
            GameObject waypoint = GameObject.Find(waypoints[i]);
            positions[i + 1] = waypoint.transform.position;
        }
        LineRenderer lineRenderer = waypointBase.GetComponent<LineRenderer>();
        lineRenderer.positionCount = positions.Length;
        lineRenderer.SetPositions(positions);
    }

    /// <summary>
    /// Removes all level children and installs empty default data. DestroyImmediate is needed
    /// because Destroy is deferred to the end of the frame, so childCount would never drop and the
    /// loop would not end.
    /// </summary>
    private void resetLevel()
    {
        while (level.transform.childCount > 0)
        {
            UnityEngine.Object.DestroyImmediate(level.transform.GetChild(0).gameObject);
        }
        levelData = createDefaultEmptyLevelData();
    }

    /// <summary>
    /// Empty level with skull time 9999, uber time 6666, suffix counter 0, environment Hell1 and
    /// version 1.
    /// </summary>
    private static LevelData createDefaultEmptyLevelData()
    {
        LevelData levelData = new LevelData();
        levelData.levelName = "Dummy";
        levelData.levelDescription = Strings.UI.emptyDescription;
        levelData.skullTime = 9999;
        levelData.uberTime = 6666;
        levelData.edObjectsData = new List<EdObjectData>();
        levelData.suffixCounter = 0u;
        levelData.environment = "Hell1";
        levelData.version = 1u;
        return levelData;
    }

    /// <summary>
    /// Reparents while keeping the local scale: assigning transform.parent preserves world scale by
    /// changing localScale, which is then put back.
    /// </summary>
    public static void parentObjectKeepScale(GameObject edObject, GameObject parent)
    {
        Vector3 localScale = edObject.transform.localScale;
        edObject.transform.parent = parent.transform;
        edObject.transform.localScale = localScale;
    }

    /// <summary>
    /// Size in bytes of the object's binary serialisation, measured in a memory stream.
    /// </summary>
    private long sizeOfSerializableObjectInBytes(object serializableObject)
    {
        long result = 0L;

        using (Stream stream = new MemoryStream())
        {
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            binaryFormatter.Serialize(stream, serializableObject);
            result = stream.Length;
        }
        return result;
    }

    /// <summary>
    /// Empties a ring and allocates capacity slots.
    /// </summary>
    private void resetStack(LevelDataStack stack, int capacity)
    {
        stack.index = 0;
        stack.count = 0;
        stack.capacity = capacity;
        stack.elements = new LevelData[capacity];
    }

    /// <summary>
    /// Writes at index, advances it with wrap, and caps count at capacity. With capacity 20, a push
    /// at index 19 writes slot 19 and wraps index to 0, so the 21st push overwrites slot 0, the
    /// oldest.
    /// </summary>
    private void pushToStack(LevelDataStack stack, LevelData element)
    {
        stack.elements[stack.index] = element;
        int num = stack.index++;
        if (num == stack.capacity - 1)
        {
            stack.index = 0;
        }
        num = ++stack.count;
        if (num > stack.capacity)
        {
            stack.count = stack.capacity;
        }
    }

    /// <summary>
    /// Steps index back with wrap, decrements count, and returns the element now at index, which
    /// was the top; callers check count first.
    /// </summary>
    private LevelData popFromStack(LevelDataStack stack)
    {
        int newIndex = --stack.index;
        if (newIndex < 0)
        {
            stack.index = stack.capacity - 1;
        }
        stack.count--;
        return stack.elements[stack.index];
    }

    /// <summary>
    /// Returns the top, the slot just below index with wrap, without changing the ring.
    /// </summary>
    private LevelData peekFromStack(LevelDataStack stack)
    {
        int topIndex = stack.index;
        topIndex--;
        if (topIndex < 0)
        {
            topIndex = stack.capacity - 1;
        }
        return stack.elements[topIndex];
    }

    /// <summary>
    /// Limits which types the binary formatter may create when loading levels; any other type
    /// throws SerializationException, which loadLevelData turns into an empty level.
    /// </summary>
    private sealed class LevelDataBinder : SerializationBinder
    {
        /// <summary>
        /// Resolves the type from the named assembly and rejects it when it is missing or not
        /// allowed.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Assembly.Load(assemblyName).GetType(typeName);
            if (type == null || !isAllowedType(type))
            {
                throw new SerializationException("Type not permitted in level data: " + typeName);
            }
            return type;
        }

        /// <summary>
        /// Allowed: arrays and List&lt;T&gt; of allowed types, primitives, string, Vector3,
        /// Quaternion, and any type from LevelData's assembly, which covers EdObjectData and
        /// ObjectsSource. List&lt;EdObjectData&gt; passes; a Dictionary does not.
        /// </summary>
        private static bool isAllowedType(Type type)
        {
            if (type.IsArray)
            {
                return isAllowedType(type.GetElementType());
            }
            if (type.IsGenericType)
            {
                return type.GetGenericTypeDefinition() == typeof(List<>) && isAllowedType(type.GetGenericArguments()[0]);
            }
            return type.IsPrimitive || type == typeof(string) || type == typeof(Vector3) || type == typeof(Quaternion) || type.Assembly == typeof(LevelData).Assembly;
        }
    }
}
