/// <summary>
/// The game's texts (English). "%level%" and "{0}" are filled in by the callers.
/// </summary>
public class Strings {
    /// <summary>
    /// Every field here is a public static string, not const or readonly, so any code can overwrite
    /// one at run time and every later reader sees the new text; callers read the field each time,
    /// rather than having the text copied into them at compile time as a const would be.
    /// </summary>
    public static class UI {
        // Main menu
        static public string singlePlayer = "Single player";
        static public string speedrun = "Speedrun";
        static public string endlessMode = "Endless mode";
        static public string workshop = "Workshop";
        static public string pitOfFame = "Pit of Fame";
        static public string extras = "Extras";
        static public string options = "Options";
        static public string credits = "Credits";
        static public string quit = "Quit";
        static public string yes = "Yes";
        static public string no = "No";
        static public string back = "Back";
        static public string mainMenu = "Main menu";
        /// <summary>
        /// There are three titles, so a caller picking one must keep its index in 0 to 2, or below
        /// Length if titles are added, since a larger index throws IndexOutOfRangeException.
        /// </summary>
        static public string[] quitDialogTitles = new string[] {
            "Leaving already?",
            "Do you really want to quit?",
            "Hell will miss you. Quit?"
        };

        // Extras and stats
        static public string extrasWatchIntro = "Watch the intro";
        static public string extrasWatchOutroFirst = "Watch the first ending";
        static public string extrasWatchOutroSecond = "Watch the second ending";
        static public string completed = "Completed";
        static public string gameStats = "Game stats";
        static public string bonusStats = "Bonus stats";
        static public string finishes = "Finishes";
        static public string deaths = "Deaths";
        static public string restarts = "Restarts";
        static public string tries = "Tries";
        static public string timePlayed = "Time played";

        // Pit of Fame
        static public string[] seasons = new string[] {
            "Season 1", "Season 2", "Season 3", "Season 4", "Season 5", "Season 6", "Season 7"
        };
        static public string individualLevels = "Individual levels";
        static public string speedruns = "Speedruns";

        // Extended play
        static public string singlePlayerDescription = "The main campaign: nine floors down to the bottom of hell.";
        /// <summary>
        /// The level counts in these descriptions are plain words in the text. Nothing here ties
        /// them to the number of levels, so changing a campaign's size means editing the sentence
        /// too.
        /// </summary>
        static public string extendedPlayEP1 = "Extended play 1: eleven more levels for those who beat the campaign.";
        static public string extendedPlayEP2 = "Extended play 2: eleven even harder levels. Good luck.";
        static public string dlc1Description = "Drunk Side of the Moon: three new floors, new powers and a lot of beer.";
        static public string buttonPlay = "Play";
        static public string buttonGetDLC = "Get DLC";
        static public string buttonInstallDLC = "Install DLC";

        // Level selector
        static public string elevator = "Elevator";
        static public string floor = "Floor";
        /// <summary>
        /// This is a composite format string: string.Format(floorStats, 3) gives "Floor -3". The
        /// minus is literal text, so passing a negative number shows two signs, as -3 gives "Floor
        /// --3".
        /// </summary>
        static public string floorStats = "Floor -{0}";
        static public string EP = "EP";
        static public string currentFloor = "You are on this floor";
        static public string moveToFloor = "Move to floor";
        /// <summary>
        /// %level% is a plain token, not a format item, so string.Format leaves it as it is and the
        /// caller must put the level in its place; putting 12 there gives "Beat level 12 to unlock
        /// this floor".
        /// </summary>
        static public string beatLevel = "Beat level %level% to unlock this floor";
        /// <summary>
        /// This uses the same %level% token as beatLevel, so both are filled the same way; the
        /// short form ends before "this floor".
        /// </summary>
        static public string beatLevelShort = "Beat level %level% to unlock";
        static public string playLevel = "Play level";
        static public string findAllBaconStrips = "Find all bacon strips to unlock";
        static public string findHiddenBeers = "Find more hidden beers to unlock";
        static public string winMoreSkulls = "Win more skulls to unlock";

        // Announcements in a level
        static public string ballerina = "Ballerina";
        static public string headbang = "Headbang";
        static public string salmon = "Salmon";
        static public string buttFirst = "Butt first";
        static public string ritualPerformed = "Ritual performed";

        // Hints shown while the player stands in a level's message sensor, by SensorMessage.messageId
        static public string[] sensorMessages = new string[] {
            "Move and look around with the mouse",
            "Jump across the gap",
            "Shoot a fireball",
            "Shoot the trigger to activate it",
            "Find the beer hidden in the level",
            "Walk into the portal to finish the level",
            "Pick up a power and use it",
            "You can restart the level at any time"
        };

        // Speedrun selector
        static public string speedrunMode = "Speedrun mode";
        static public string speedrunSplitsCleared = "Speedrun splits cleared";
        static public string zone = "Zone";
        static public string allLevels = "All levels";
        static public string levels = "Levels";
        static public string locked = "Locked";
        /// <summary>
        /// The four locked hints share their wording and differ only in scope: a zone, the whole
        /// game, an extended play or a DLC zone. A caller must pick the one that matches the
        /// selected run.
        /// </summary>
        static public string lockedHintZone = "Finish every level of this zone to unlock its speedrun";
        static public string lockedHintGame = "Finish every level of the game to unlock the full speedrun";
        static public string lockedHintZoneEP = "Finish every level of this extended play to unlock its speedrun";
        static public string lockedHintZoneDLC = "Finish every level of this DLC zone to unlock its speedrun";
        static public string beersRequired = "Beers required";
        static public string hardcore = "Hardcore";
        static public string hardcoreHint = "Hardcore: one death and the run is over";
        /// <summary>
        /// There are six mutator labels, and the first stands for none. An index into the array
        /// must stay in 0 to 5, and reordering the entries changes which label a given index shows.
        /// </summary>
        static public string[] mutators = new string[] {
            "No mutator", "Teleport", "Gravity", "Spawning platform", "Roar", "Rocket"
        };

        // Workshop
        static public string workshopLevels = "Workshop levels";
        static public string yourLevels = "Your levels";
        static public string openYourWorkshop = "Open your workshop";
        static public string openInWorkshop = "Open in workshop";
        static public string browseForLevels = "Browse for levels";
        static public string subscribedLevelEmpty = "You have not subscribed to any levels yet";
        static public string userLevelEmpty = "You have not made any levels yet";
        /// <summary>
        /// This text starts with a space and is wrapped in parentheses, so it reads as a suffix:
        /// appended to a level named Pit it gives "Pit (installing...)".
        /// </summary>
        static public string installing = " (installing...)";
        static public string publishLevel = "Publish level";
        static public string publishing = "Publishing...";
        static public string edit = "Edit";
        static public string createNewLevel = "Create new level";
        static public string notPublished = "Not published";
        static public string updatedLocally = "Updated locally";
        static public string published = "Published";
        static public string error = "Error";
        static public string deleteLevelDialog = "Delete this level?";
        static public string buttonCancel = "Cancel";
        static public string buttonDelete = "Delete";

        // Level editor
        static public string close = "Close";
        static public string discard = "Discard";
        static public string save = "Save";
        static public string exitAndSave = "Save and exit";
        /// <summary>
        /// This text is a yes/no question; which buttons appear with it is up to the caller.
        /// </summary>
        static public string discardLevel = "Discard all changes to this level?";
        static public string levelSaved = "Level saved";
        /// <summary>
        /// Each of these three messages names one missing item, while levelRequirements below lists
        /// all three at once. The items named here must agree with what the editor checks.
        /// </summary>
        static public string levelMissingCharacter = "The level needs a spawn point";
        static public string levelMissingBeer = "The level needs a beer";
        static public string levelMissingPortal = "The level needs a portal";
        static public string levelRequirements = "A level needs a spawn point, a portal and a beer";
        static public string checkSeeAll = "Switch to seeing both worlds first";
        static public string onePlayerAllowed = "Only one spawn point is allowed";
        static public string levelName = "Level name";
        static public string levelDescription = "Level description";
        static public string emptyDescription = "";
        /// <summary>
        /// Both times are entered in milliseconds, as the labels say, so a skull time of 45 seconds
        /// is 45000.
        /// </summary>
        static public string skullTime = "Skull time (ms)";
        static public string uberTime = "Uber time (ms)";
        static public string cameraAngle = "Camera angle";
        /// <summary>
        /// This text names the Enter key itself, so rebinding that action would leave the hint
        /// wrong.
        /// </summary>
        static public string pressEnterToApplyCamera = "Press Enter to use this camera angle";
        static public string selectTargetByClickingOnIt = "Select a target by clicking on it";
        /// <summary>
        /// There are nine group labels, so any group index into this array must lie in 0 to 8.
        /// Inserting or moving a label shifts the label shown for every index after it.
        /// </summary>
        static public string[] objectGroups = new string[] {
            "Essentials", "Platforms and walls", "Traps", "Triggers", "Powerups",
            "Architecture", "Decorations", "Corners", "Props"
        };
        /// <summary>
        /// These three visibility labels and the three view labels below cover the same three
        /// choices: both worlds, the shadow world and the real world.
        /// </summary>
        static public string alwaysVisible = "Always visible";
        static public string visibleInShadowWorld = "Visible in shadow world";
        static public string visibleInRealWorld = "Visible in real world";
        static public string seeAll = "See both worlds";
        static public string seeShadowWorld = "See shadow world";
        static public string seeRealWorld = "See real world";
        static public string addWaypoint = "Add waypoint";
        static public string addTarget = "Add target";
        static public string target = "Target";
        static public string targets = "Targets";
        static public string loop = "Loop";

        // Level editor object properties
        static public string outTimeMS = "Out time (ms)";
        static public string downTimeMS = "Down time (ms)";
        static public string active = "Active";
        static public string muteSounds = "Mute sounds";
        static public string travelBack = "Travel back";
        static public string startDelay = "Start delay";
        static public string duration = "Duration";
        static public string waitTime = "Wait time";
        static public string rotationSpeed = "Rotation speed";
        static public string flipDirection = "Flip direction";
        static public string delayMS = "Delay (ms)";
        static public string speed = "Speed";
        static public string angleRange = "Angle range";
        static public string offset = "Offset";
        static public string playerBounce = "Player bounce";
        static public string projectileBounce = "Projectile bounce";

        // Level editor shortcuts
        static public string selectPutOnGrid = "Select / put on grid";
        static public string selectMultipleObjects = "Select multiple objects";
        static public string selectBlockCommonObjects = "Select all connected objects of a kind";
        static public string deselectObject = "Deselect object";
        static public string rotateCamera = "Rotate camera";
        static public string moveGrid = "Move grid";
        static public string changeGridPrecision = "Change grid precision";
        /// <summary>
        /// A " / " joins two actions that share one label, as in several other shortcut texts here.
        /// </summary>
        static public string deselectOrEscapeMenu = "Deselect / menu";
        static public string deleteSelectedObject = "Delete selected object";
        static public string duplicateSelectedObject = "Duplicate selected object";
        static public string zoomSelectedObject = "Zoom to selected object";
        static public string moveSelectedObjectLeftRight = "Move selected object left / right";
        static public string moveSelectedObjectUpDown = "Move selected object up / down";
        /// <summary>
        /// The axis letter in parentheses is the only difference between these three labels, and
        /// their order here is Y, Z, X.
        /// </summary>
        static public string rotateSelectedObjectY = "Rotate selected object (Y)";
        static public string rotateSelectedObjectZ = "Rotate selected object (Z)";
        static public string rotateSelectedObjectX = "Rotate selected object (X)";
        static public string snapToGroundPlane = "Snap to ground plane";
        static public string moveCameraForwardBackward = "Move camera forward / backward";
        static public string moveCameraLeftRight = "Move camera left / right";
        static public string moveCameraUpDown = "Move camera up / down";
        static public string undo = "Undo";
        static public string redo = "Redo";
        static public string toggleEnvironment = "Toggle environment";
    }

    /// <summary>
    /// The eight helliku poems, one per helliku slot on the last floor, each hinting at the ritual
    /// of its linked level (LevelSelector.hellikuLinkedLevels). Lines from the bottom one up.
    /// </summary>
    static public string[][] hellikuCollection = new string[][] {
        new string[] { "dance before the gate", "six full turns upon the rope", "Spin, little dancer" },
        new string[] { "walk on solid stone", "wake no phantom platform here", "Let the ghosts sleep on" },
        new string[] { "the fish reach the gate", "swim a fifth of all your time", "Water is your friend" },
        new string[] { "the old rite is found", "search the corners of this hell", "Patience, wanderer" },
        new string[] { "then the gate will burn", "step on every iron sign", "Metal calls your feet" },
        new string[] { "the dark keeps its rite", "look where no one thinks to look", "Silence on the stairs" },
        new string[] { "back into the gate", "walk the way you came, reversed", "Face the path behind" },
        new string[] { "still, yet reach the end", "let the world carry your bones", "Do not move your feet" }
    };
}
