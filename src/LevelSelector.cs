/*
 * Runs the hub scene where the player picks a level: a ring of 12 camera slots per floor (slots
 * 0–10 are level gates, 11 is the elevator) spread over 9 floors, with other level tables used
 * when the static selectorEp or selectorDlc is not -1. Static lookup helpers map level ids to
 * floors and slots, and count skulls and taunts in Accounts.current to decide which gates and
 * floors are unlocked. Start restores floor and slot from static signals or the last played level.
 * Update reads input, animates camera and elevator, and loads the Game or MainMenu scene once
 * LevelTransition's outro ends. OnGUI draws the slider, panels and elevator buttons, and can also
 * start levels.
 */
using Rewired;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Expects a Game component on the same object, a scene object named "elevator" and gate objects
/// tagged "Gate"; Start looks all of them up and later code uses them without null checks.
/// </summary>
public class LevelSelector : MonoBehaviour {
	/// <summary>
	/// Rotated and moved every frame by syncCamera and Update; it must carry Camera, Smaa.SMAA and
	/// SSAOPro components, because Update fetches all three each frame.
	/// </summary>
	public GameObject selectorCamera;

	/// <summary>
	/// -1 selects the main campaign; any other value indexes epLevels. These are static so they
	/// survive the scene load into the selector, and most lookups test the episode before the DLC.
	/// </summary>
	public static int selectorEp = -1;
	/// <summary>
	/// -1 means no DLC; otherwise the first index into dlcLevels. getLevelDLC casts the same index
	/// to the DLC enum.
	/// </summary>
	public static int selectorDlc = -1;
	/// <summary>
	/// Index into the list from Speedrun.getAvaliableMutatorNamesDLCCheck, shown in the level
	/// panel. It is sent with each leaderboard refresh, and playLevel resets it to 0 when the
	/// chosen level does not allow mutators.
	/// </summary>
	public static int currentLevelMutator = 0;
	/// <summary>
	/// Set together with a main menu outro; Update loads MainMenu once LevelTransition reports the
	/// transition ended.
	/// </summary>
	private bool goToMainMenuSignal = false;
	/// <summary>
	/// Time a level was chosen; Update pushes the camera forward 50 units per second from this
	/// moment.
	/// </summary>
	private float levelToGoToTimestamp = 0;
	/// <summary>
	/// -1 while idle. lockedAnimation sets it, and Update shakes the camera for 0.25 s and then
	/// resets it to -1.
	/// </summary>
	private float tryLockedTimestamp = -1;
	/// <summary>
	/// -1 until playLevel picks a level. Once set, later playLevel calls are ignored and Update
	/// loads the Game scene after the outro.
	/// </summary>
	private int levelToGoTo = -1;
	/// <summary>
	/// Floor the elevator travels from. It equals zone at rest, and the navigation code only reacts
	/// while they are equal.
	/// </summary>
	private int lastZone;
	/// <summary>
	/// Integer floor shown during elevator travel, derived in Update from the eased position
	/// between lastZone and zone.
	/// </summary>
	private int currentZone;
	/// <summary>
	/// Starts far in the past, so elapsed time already exceeds any travel duration until
	/// moveZoneToIndex stamps a real move.
	/// </summary>
	private float zoneChangeTimestamp = -100;
	/// <summary>
	/// Stamped when the elevator finishes a move; the first-run intro in OnGUI waits 0.3 s after
	/// it.
	/// </summary>
	private float elevatorLandedTimestamp;
	/// <summary>
	/// Camera height on floor 0, captured before any offset; Update adds -20 per floor to it.
	/// </summary>
	private float originalCameraY;
	/// <summary>
	/// Reset on each slot change; the lock icons use the time since this to time their jump
	/// animation.
	/// </summary>
	private float slotChangedTimestamp = 0;
	/// <summary>
	/// Number of slots on the ring, so slots sit 360/12 = 30 degrees apart.
	/// </summary>
	private int count = 12;
	private GameObject[] gates;

	/// <summary>
	/// Handed to SeumUI.initFont at the start of every OnGUI pass.
	/// </summary>
	public Font font;
	public Rect test = new Rect(0, 0, 1000, 1000);

	//////////////
	// MAPPINGS //
	//////////////

	public static int[][] levelMapping = new int[][] {
		new int[] {61, 66, 65, 68, 41, 64, 71, 31, 122, 27, 9},
		new int[] {73, 67, 63, 121, 42, 94, 37, 76, 10, 151, 35},
        new int[] {38, 6, 24, 47, 11, 57, 5, 69, 107, 126, 49},
        new int[] {174, 50, 103, 140, 72, 54, 79, 102, 114, 145, 25},
        new int[] {142, 150, 154, 12, 78, 30, 153, 33, 29, 113, 120},
        new int[] {74, 170, 117, 172, 162, 98, 159, 158, 173, 36, 160},
        new int[] {52, 156, 55, 132, 133, 53, 129, 43, 144, 58, 130},
        new int[] {115, 48, 44, 23, 135, 155, 39, 116, 106, 112, 104},
        new int[] {90, 136, 137},
	};

	/// <summary>
	/// Eight level ids added to the total in uberTimesOfAllLevels; their first seven also feed the
	/// hlevel flag in ZMyGUI.
	/// </summary>
	public static int[] hellikuLevels = new int[] {
		147, 148, 60, 32, 119, 128, 26, 127
	};

	/// <summary>
	/// allHellikuRitualsPerformed needs bit 0 of tauntExtended set on every one of these levels.
	/// </summary>
	public static int[] hellikuLinkedLevels = new int[] {
		129, 47, 27, 104, 63, 174, 142, 53
	};

	/// <summary>
	/// Extra levels added to the uber time total. baconStripsFound also checks the taunt of 149,
	/// the first entry, on its own.
	/// </summary>
	public static int[] secretLevels = new int[] {
		149, 3, 4, 2, 80, 165, 181, 91, 167, 143, 111
	};

	public static int epLevelsFirstZoneIndex = 9;
	/// <summary>
	/// One row of 11 level ids per episode, laid out like a main floor; isBossLevel and
	/// bossLevelBeatenInZone read index 9 as the boss.
	/// </summary>
	public static int[][] epLevels = new int[][] {
		new int[] {19, 15, 18, 16, 13, 14, 56, 178, 177, 179, 17},
		new int[] {99, 183, 180, 186, 187, 182, 146, 188, 184, 171, 189},
	};


	public static int dlcFirstZoneIndex = 1000;
	/// <summary>
	/// Indexed [dlc][floor][slot]. The first index must follow the numbering of the DLC enum,
	/// because getLevelDLC casts it straight to DLC.
	/// </summary>
	public static int[][][] dlcLevels = new int[][][]{ // Drunk Side of the Moon
		new int[][] {
			new int[] {88, 82, 83, 161, 101, 70, 196, 195, 34, 59, 194},
            new int[] {45, 92, 166, 84, 134, 28, 168, 86, 89, 123, 139},
            new int[] {87, 193, 85, 190, 175, 109, 191, 40, 157, 81, 96},
        },
    };

    /// <summary>
    /// Returns -1 instead of throwing for negative or out-of-range indices. Example: (levelMapping,
    /// 8, 9) gives -1 because row 8 has only 3 entries.
    /// </summary>
    static int safeInt2DLookup(int[][] array, int i, int j) {
		if(i < 0 || j < 0) {
			return -1;
		}
		if(i < array.Length && j < array[i].Length) {
			return array[i][j];
		}
		return -1;
    }

	/// <summary>
	/// The boss is whatever sits in slot 9 of the active row. Speedruns use the speedrun's zone;
	/// DLC and main campaign find the floor from Game.currentLevel. An unknown floor yields -1,
	/// which only matches a level id of -1.
	/// </summary>
	public static bool isBossLevel(int level) {
		if(Game.isSpeedrun()) {
			return safeInt2DLookup(levelMapping, Speedrun.settings.zone, 9) == level;
		}

        if (selectorEp != -1) return (safeInt2DLookup(epLevels, selectorEp, 9) == level);
		if (selectorDlc != -1) return (safeInt2DLookup(dlcLevels[selectorDlc], zoneForLevel(Game.currentLevel), 9) == level);
		return safeInt2DLookup(levelMapping, zoneForLevel(Game.currentLevel), 9) == level;
	}

	/// <summary>
	/// break only leaves the inner loop; the outer loop keeps scanning, but res cannot go back to
	/// false, so the result is the same.
	/// </summary>
	public static bool isEpLevel(int level) {
		bool res = false;
		for(int i = 0; i < epLevels.Length; i++) {
			for(int j = 0; j < epLevels[i].Length; j++) {
				if(epLevels[i][j] == level) {
					res = true;
					break;
				}
			}
		}
		return res;
	}

	public static bool isDLC1Level(int level) {
		return getLevelDLC(level) == DLC.DRUNK_SIDE_OF_THE_MOON;
	}


	/// <summary>
	/// Maps the DLC's position in dlcLevels to the enum by a cast, so index 0 becomes (DLC)0;
	/// levels in no DLC give DLC.NONE.
	/// </summary>
	public static DLC getLevelDLC(int level) {
		int index = getDLCIndex(level);
		if(index == -1) {
			return DLC.NONE;
		}
		return (DLC)index;
	}

	/// <summary>
	/// Returns the first DLC whose floors contain the level, or -1 if none do.
	/// </summary>
	public static int getDLCIndex(int level) {
		for(int i = 0; i < dlcLevels.Length; i++) {
			for(int j = 0; j < dlcLevels[i].Length; j++) {
				for(int k = 0; k < dlcLevels[i][j].Length; k++) {
					if(dlcLevels[i][j][k] == level) {
						return i;
					}
				}
			}
		}
		return -1;
	}

	/// <summary>
	/// One suffix per main floor. Start loads the particle prefab
	/// "Environment/LevelSelectParticles" plus each suffix and drops floor i by i*20 units, the
	/// same height step as the elevator.
	/// </summary>
	private static string[] zoneEffectSuffix = new string[] {
		"Hell", "Hell", "Hell", "Witch", "Witch", "Witch", "Final", "Final", "Final",
	};

	public static string[] zoneEnvironment = new string[] {
		"Hell1", "Hell1", "Hell1", "Hell3", "Hell3", "Hell3", "Hell4", "Hell4", "Hell4",
	};
	/// <summary>
	/// Holds only the last effect instantiated in Start; the earlier floor effects stay in the
	/// scene unreferenced.
	/// </summary>
	private GameObject zoneEffect;

	/// <summary>
	/// Set before the scene loads to force a starting floor. Start uses it and resets it to -1; a
	/// value past the last floor falls back to floor 0, slot 0.
	/// </summary>
	public static int zoneSignal = -1;
	/// <summary>
	/// Requested starting slot, used and cleared in Start. The elevator slot is kept, and any slot
	/// beyond the floor's row becomes 0.
	/// </summary>
	public static int selectedSlotSignal = -1;
	/// <summary>
	/// Unlike the other two signals, Update applies this one only after the transition ends,
	/// through setSelectedSlot, so the camera visibly turns to the slot.
	/// </summary>
	public static int selectedAnimateToSlotSignal = -1;
	/// <summary>
	/// Target floor. During elevator travel it differs from lastZone until the move completes.
	/// </summary>
	int zone;
	/// <summary>
	/// Current ring slot, 0..11; SLOT_BOSS, SLOT_TAUNT and SLOT_ELEVATOR name the special ones.
	/// </summary>
	int selectedSlot;

	public const int SLOT_BOSS = 9;
	public const int SLOT_TAUNT = 10;
	public const int SLOT_ELEVATOR = 11;

	private const int tauntsRequiredToUnlockTauntLevel = 8;
	public const int skullsRequiredToUnlockBossLevel = 8;

	private Gate selectedGate;


	/// <summary>
	/// Sums uberTime over every level list, multiplied by 0.001, so a stored 45000 adds 45. A DLC
	/// is skipped when its entry in Game.dlcAssets is null.
	/// </summary>
	public static float uberTimesOfAllLevels() {
		float totalUberTime = 0;
		for(int i = 0; i < levelMapping.Length; i++) {
			for(int j = 0; j < levelMapping[i].Length; j++) {
				totalUberTime += (LevelMetadata.levels[levelMapping[i][j]].uberTime * 0.001f);
			}
			
		}
		for(int i = 0; i < epLevels.Length; i++) {
			for(int j = 0; j < epLevels[i].Length; j++) {
				totalUberTime += (LevelMetadata.levels[epLevels[i][j]].uberTime * 0.001f);
			}
		}
		for(int i = 0; i < dlcLevels.Length; i++) {
			if(Game.dlcAssets[i] == null) {
				continue;
			}
			for(int j = 0; j < dlcLevels[i].Length; j++) {
				for(int k = 0; k < dlcLevels[i][j].Length; k++) {
					totalUberTime += (LevelMetadata.levels[dlcLevels[i][j][k]].uberTime * 0.001f);
				}
			}
		}
		for (int i = 0; i < hellikuLevels.Length; i++) {
			totalUberTime += (LevelMetadata.levels[hellikuLevels[i]].uberTime * 0.001f);
		}
		for(int i = 0; i < secretLevels.Length; i++) {
			totalUberTime += (LevelMetadata.levels[secretLevels[i]].uberTime * 0.001f);
		}
		return totalUberTime;
	}


	/// <summary>
	/// Assumes all main floors but the last have as many levels as floor 0: 11 * 8 + 3 = 91.
	/// </summary>
	public static int getLevelMappingCount() {
		return levelMapping[0].Length * (levelMapping.Length - 1) + levelMapping[levelMapping.Length-1].Length;
	}

	/// <summary>
	/// Flattens a main-campaign position using floor 0's size: floor 2, slot 4 gives 2 * 11 + 4 =
	/// 26.
	/// </summary>
	public static int getGlobalLevelIndex(int zone, int levelIndexInZone) {
		int normalZoneSize = levelMapping[0].Length;
		return zone * normalZoneSize + levelIndexInZone;
	}

	/// <summary>
	/// Episodes have no floor, so -1. In DLC mode the selected DLC is searched first; a level not
	/// found there falls through to the main table, and -1 means it is nowhere.
	/// </summary>
	public static int zoneForLevel(int level) {
		if(selectorEp != -1) {
			return -1;
		}
		if(selectorDlc != -1) {
			for(int j = 0; j < dlcLevels[selectorDlc].Length; j++) {
				for(int i = 0; i < dlcLevels[selectorDlc][j].Length; i++) {
					if(dlcLevels[selectorDlc][j][i] == level) {
						return j;
					}
				}
			}
		}
		for(int j = 0; j < levelMapping.Length; j++) {
			for(int i = 0; i < levelMapping[j].Length; i++) {
				if(levelMapping[j][i] == level) {
					return j;
				}
			}
		}
		return -1;
	}

	/// <summary>
	/// Same search order as zoneForLevel, but returns the position within the row; each mode falls
	/// through to the next when the level is not found.
	/// </summary>
	public static int slotForLevel(int level) {
		if(selectorEp != -1) {
			for(int i = 0; i < epLevels[selectorEp].Length; i++) {
				if (epLevels[selectorEp][i] == level) {
					return i;
				}
			}
		}
		if(selectorDlc != -1) {
			for(int j = 0; j < dlcLevels[selectorDlc].Length; j++) {
				for(int i = 0; i < dlcLevels[selectorDlc][j].Length; i++) {
					if(dlcLevels[selectorDlc][j][i] == level) {
						return i;
					}
				}
			}
		}
		for(int j = 0; j < levelMapping.Length; j++) {
			for(int i = 0; i < levelMapping[j].Length; i++) {
				if(levelMapping[j][i] == level) {
					return i;
				}
			}
		}
		return -1;
	}

	/// <summary>
	/// Counts main-campaign levels on a floor whose skullWonTier reaches minTier; OnGUI treats tier
	/// 1 as the normal skull and tier 2 as the uber skull. Entries of -1 are skipped.
	/// </summary>
	public static int skullsForZoneOriginal(int zoneIndex, int minTier = 1) {
		int count = 0;
		for (int subLevelIndex = 0; subLevelIndex < levelMapping[zoneIndex].Length; subLevelIndex ++) {
			int level = levelMapping[zoneIndex][subLevelIndex];
			if (level == -1) continue;
			if (Accounts.current.levels[level].skullWonTier >= minTier) {
				count ++;
			}
		}
		return count;
	}

	/// <summary>
	/// Picks the row for the active mode. An episode has a single row, so zoneIndex is ignored
	/// there; the main campaign delegates to skullsForZoneOriginal.
	/// </summary>
	public static int skullsForZone(int zoneIndex, int minTier = 1) {
		int count = 0;
		if (selectorEp != -1) {
			for (int subLevelIndex = 0; subLevelIndex < epLevels[selectorEp].Length; subLevelIndex ++) {
				int level = epLevels[selectorEp][subLevelIndex];
				if (level == -1) continue;
				if (Accounts.current.levels[level].skullWonTier >= minTier) {
					count ++;
				}
			}
		}
		else if(selectorDlc != -1) {
			for (int subLevelIndex = 0; subLevelIndex < dlcLevels[selectorDlc][zoneIndex].Length; subLevelIndex ++) {
				int level = dlcLevels[selectorDlc][zoneIndex][subLevelIndex];
				if (level == -1) continue;
				if (Accounts.current.levels[level].skullWonTier >= minTier) {
					count ++;
				}
			}
		} else {
			count = skullsForZoneOriginal(zoneIndex, minTier);
		}
		return count;
	}

	/// <summary>
	/// Number of levels on a main floor whose taunt (beer) is found; -1 entries are skipped.
	/// </summary>
	public static int tauntsForZoneOriginal(int zoneIndex) {
		int count = 0;
		for (int subLevelIndex = 0; subLevelIndex < levelMapping[zoneIndex].Length; subLevelIndex ++) {
			int level = levelMapping[zoneIndex][subLevelIndex];
			if (level == -1) continue;
			if (Accounts.current.levels[level].tauntFound) {
				count ++;
			}
		}
		return count;
	}

	/// <summary>
	/// Chooses the row like skullsForZone: episode row, DLC floor, or the main table through
	/// tauntsForZoneOriginal.
	/// </summary>
	public static int tauntsForZone(int zoneIndex) {
		int count = 0;
		if (selectorEp != -1) {
			for (int subLevelIndex = 0; subLevelIndex < epLevels[selectorEp].Length; subLevelIndex ++) {
				int level = epLevels[selectorEp][subLevelIndex];
				if (level == -1) continue;
				if (Accounts.current.levels[level].tauntFound) {
					count ++;
				}
			}
		}
		else if(selectorDlc != -1) {
			for (int subLevelIndex = 0; subLevelIndex < dlcLevels[selectorDlc][zoneIndex].Length; subLevelIndex ++) {
				int level = dlcLevels[selectorDlc][zoneIndex][subLevelIndex];
				if (level == -1) continue;
				if (Accounts.current.levels[level].tauntFound) {
					count ++;
				}
			}
		} else {
			count = tauntsForZoneOriginal(zoneIndex);
		}
		return count;
	}

	/// <summary>
	/// Floor 8, the last main row, has no boss, so its default is -1 and the result false. Any
	/// skullWonTier other than -1 counts as beaten.
	/// </summary>
	public static bool bossLevelBeatenInZone(int zoneIndex) {
		int bossLevel = (zoneIndex < levelMapping.Length - 1) ? levelMapping[zoneIndex][9] : -1;
		if(selectorEp != -1) {
			bossLevel = epLevels[selectorEp][9];
		}
		if(selectorDlc != -1) {
			bossLevel = safeInt2DLookup(dlcLevels[selectorDlc], zoneIndex, 9);
		}
		return
			bossLevel != -1 &&
			!(Accounts.current.levels[bossLevel].skullWonTier == -1);
	}

	/// <summary>
	/// In DLC mode a next floor must also exist: with 3 DLC floors, zone 2 gives 3 &lt; 3, false,
	/// however the boss went.
	/// </summary>
	public static bool canGoToNextFloor(int zoneIndex) {
		return (selectorDlc == -1 || zoneIndex + 1 < dlcLevels[selectorDlc].Length) && bossLevelBeatenInZone(zoneIndex);
	}

	/// <summary>
	/// Counts the linked levels with bit 0 of tauntExtended set; true only when all eight have it.
	/// </summary>
	public static bool allHellikuRitualsPerformed() {
		int sum = 0;
		for (int i = 0; i < hellikuLinkedLevels.Length; i ++) {
			int level = hellikuLinkedLevels[i];
			if ((Accounts.current.levels[level].tauntExtended & 1) == 1) {
				sum ++;
			}
		}
		return sum == hellikuLinkedLevels.Length;
	}

	/// <summary>
	/// Returns at the first main-campaign level without its taunt, so all 91 must be found.
	/// </summary>
	public static bool allBeersCollected() {
		for(int i = 0; i < levelMapping.Length; i++) {
			for(int j = 0; j < levelMapping[i].Length; j++) {
				int level = levelMapping[i][j];
				if (!Accounts.current.levels[level].tauntFound) {
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Each main level needs its taunt and a skullWonTier of at least 2.
	/// </summary>
	public static bool allUbersWonAndBeersCollected() {
		for(int i = 0; i < levelMapping.Length; i++) {
			for(int j = 0; j < levelMapping[i].Length; j++) {
				int level = levelMapping[i][j];
				if (!Accounts.current.levels[level].tauntFound || Accounts.current.levels[level].skullWonTier < 2) {
					return false;
				}
			}
		}
		return true;
	}

	Player player; // The Rewired Player
	/// <summary>
	/// Runs before Start. The OneLiners state change is skipped when no instance exists yet.
	/// </summary>
	void Awake() {
		player = ReInput.players.GetPlayer(0);
		if(OneLiners.instance != null) {
			OneLiners.changeState(OneLiners.State.MAP);
		}
	}

	void Start() {
		// Keeps the menu music playing across scene changes instead of restarting it.
		if (!AudioManager.isPlayingMenuSoundtrack()) {
			AudioManager.playMenuSoundtrack();
		}
		AudioManager.preloadSoundtracksAudioData();
		// The static flag makes this intro run once, not on every return to the selector.
		if (!DLCIntroOutro.simpleTransitionIntroStarted) {
			SimpleTransition.startIntro();
			DLCIntroOutro.simpleTransitionIntroStarted = true;
		}
		slotChangedTimestamp = Time.time;
		Hud.showMenu = false;
		LevelTransition.startIntro(3);
		Hud.finishInGameTimers();
		// Loads level 118 as the selector's scenery. In DLC mode Start later deactivates the
		// object named "Level_118(Clone)" and swaps the skybox.
		GetComponent<Game>().changeLevel(118);
		RenderSettings.skybox = null;
		// Captured before Update applies any floor offset; every later camera height is based on
		// it.
		originalCameraY = selectorCamera.transform.position.y;

		// introData acts as a small state machine for the first visit: 1 means the elevator intro
		// runs, OnGUI advances it to 2 on landing and to 3 once the player stands at slot 0.
		// Anything below 3 restarts at 1.
		bool defaultCampaign = selectorEp == -1 && selectorDlc == -1;
		if (defaultCampaign && Accounts.current.introData < 3) {
			Accounts.current.introData = 1;
		}
		// Stores right away that the DLC intro has played, so a crash does not replay it.
		if (selectorDlc == (int)DLC.DRUNK_SIDE_OF_THE_MOON && !Accounts.current.playedDLC1Intro) {
			Accounts.current.playedDLC1Intro = true;
			Accounts.flushGameData();
		}
		// Intro path: moving from floor -1 to 0 with zoneChangeTimestamp set now makes Update
		// animate the elevator down. OnGUI hides the UI until it lands.
		if (defaultCampaign && Accounts.current.introData == 1)
		{
			lastZone = -1;
			zone = 0;
			zoneChangeTimestamp = Time.time;
			selectedSlot = SLOT_ELEVATOR;
			AudioManager.play2DSound(AudioManager.sounds2D.moveFloors[0], false, 1.0f);
		}
		else if (selectedSlotSignal == -1 && zoneSignal == -1) {
			// Restores the floor and slot of the last played level. If that level belongs to
			// another campaign (for example a DLC level while selectorDlc is -1, where getDLCIndex
			// gives 0 and differs), the selection resets to floor 0, slot 0.
			int dlcIndex = getDLCIndex(Accounts.current.lastLevel);
			lastZone = zone = zoneForLevel(Accounts.current.lastLevel);
			selectedSlot = slotForLevel(Accounts.current.lastLevel);
			if(zone == -1 || zone >= levelMapping.Length || selectorDlc != dlcIndex) {
				selectedSlot = 0;
				lastZone = zone = 0;
			}
			if(selectedSlot == -1) {
				selectedSlot = 0;
			}
		} else {
			// Here lastZone keeps its default 0. Because zoneChangeTimestamp is far in the past,
			// the first Update finds elapsed past the duration and snaps lastZone to zone with no
			// visible travel.
			if (zoneSignal >= 0) {
				if (zoneSignal >= levelMapping.Length) {
					zone = 0;
					selectedSlotSignal = 0;
				} else {
					zone = zoneSignal;
				}
				zoneSignal = -1;
			}
			if (selectedSlotSignal >= 0) {
				if (selectedSlotSignal == SLOT_ELEVATOR) {
					selectedSlot = SLOT_ELEVATOR;
				} else {
					// Floor 8 has only 3 entries, so a signal of 5 there falls back to slot 0.
					if (selectedSlotSignal >= levelMapping[zone].Length) {
						selectedSlot = 0;
					}
					else {
						selectedSlot = selectedSlotSignal;
					}
				}
				selectedSlotSignal = -1;
			}
		}

		// Snaps the camera to the slot's angle so it doesn't sweep on load: slot 11 gives 11 * 30
		// = 330 degrees.
		float deltaAngle = 360.0f / count;
		cameraRotationY = selectedSlot * deltaAngle;

		refreshScoresForZone(zone);


		// DLC mode hides the level 118 scenery and uses one DLC effect prefab. Otherwise nine
		// particle prefabs, one per floor, are stacked 20 units apart.
		if(selectorEp == -1 && selectorDlc != -1) {
			GameObject.Find("Level_118(Clone)").SetActive(false);
			RenderSettings.skybox = Resources.Load<Material>("Environment/Materials/SkyboxHell7");

			GameObject effects = Resources.Load<GameObject>("Environment/LevelSelectorDLC1");
			zoneEffect = Instantiate(effects);	
		} else {
			for(int i = 0; i < 9; i++) {
				GameObject effects = Resources.Load<GameObject>("Environment/LevelSelectParticles" + zoneEffectSuffix[i]);
				zoneEffect = Instantiate(effects);
				zoneEffect.transform.position += new Vector3(0, i * -20, 0);
			}
		}
		gates = GameObject.FindGameObjectsWithTag("Gate");

		// Applies the camera rotation and gate volumes once before the first frame is drawn.
		syncCamera();
		elevator = GameObject.Find("elevator");
		// Reference point for Update, which moves the elevator by -20 units per floor.
		elevatorOriginalPosition = elevator.transform.position;
	}

	/// <summary>
	/// The dot product of two unit vectors is the cosine of the angle between them. Gates more than
	/// 60 degrees off the view (cosine 0.5) go silent; the rest get cosine^10, so a gate straight
	/// ahead plays at 1 and one 30 degrees off at about 0.24.
	/// </summary>
	void adjustGateVolumes() {
		foreach(GameObject gate in gates) {
			Vector3 cameraLookPos = (gate.transform.position - selectorCamera.transform.position);
			cameraLookPos.Normalize();

			Vector3 cameraViewVector = selectorCamera.transform.forward;
			cameraViewVector.Normalize();

			float difference = Vector3.Dot(cameraLookPos, cameraViewVector);
			Gate gate2Script = gate.GetComponent<Gate>();


			if (difference > 0.5f) {
				gate2Script.audioSource.volume = Mathf.Pow(difference, 10.0f);
			}
			else {
				gate2Script.audioSource.volume = 0.0f;
			}
		}
	}

	/// <summary>
	/// Initialises the UI and helper modules each time the component is enabled, before any OnGUI
	/// pass draws with them.
	/// </summary>
	void OnEnable() {
		EasterEggsPsd.init();
		DemoEndScreenPsd.init();
		HudPsd.init();
		LevelSelectorPsd.init();
		LeaderboardPsd.init();
		SeumUI.init();
		LevelTransition.init();
		GameCursor.init();
		DebugHud.init();
    }

	/// <summary>
	/// Asks LeaderboardsBackend to refresh every level of the active row for the current mutator.
	/// Callers pass the current zone, so both indices in the loops refer to the same floor.
	/// </summary>
	void refreshScoresForZone(int zoneIndex) {
		if (selectorEp != -1) {
			for (int subLevelIndex = 0; subLevelIndex < epLevels[selectorEp].Length; subLevelIndex ++) {
				LeaderboardsBackend.refreshLevel(epLevels[selectorEp][subLevelIndex], currentLevelMutator, this);
			}
			return;
		}
		if (selectorDlc != -1) {
			for (int subLevelIndex = 0; subLevelIndex < dlcLevels[selectorDlc][zone].Length; subLevelIndex ++) {
				LeaderboardsBackend.refreshLevel(dlcLevels[selectorDlc][zoneIndex][subLevelIndex], currentLevelMutator, this);
			}
			return;
		}
		for (int subLevelIndex = 0; subLevelIndex < levelMapping[zone].Length; subLevelIndex ++) {
			LeaderboardsBackend.refreshLevel(levelMapping[zoneIndex][subLevelIndex], currentLevelMutator, this);
		}
	}

	/// <summary>
	/// Doesn't restart a shake that is already running, so repeated presses during the 0.25 s shake
	/// don't extend it.
	/// </summary>
	void lockedAnimation() {
		if(tryLockedTimestamp < 0) {
			tryLockedTimestamp = Time.time;
		}
	}

	/// <summary>
	/// DeltaAngle wraps 890 to 170, so the test holds while the camera yaw is between 155 and 175.
	/// The rest angles of slots 5 and 6 are 150 and 180, which fall outside, so it only fires when
	/// the player confirms mid-turn.
	/// </summary>
	bool enter666() {
		float angleDifference = Mathf.DeltaAngle(cameraRotationY, 890);
		if (zone == 6 && (selectedSlot == 5 || selectedSlot == 6)) {
			return angleDifference > - 5.0f && angleDifference < 15.0f;
		}
		return false;
	}

	/// <summary>
	/// The window is 93–117 degrees, between the rest angles of slots 3 (90) and 4 (120), so it
	/// fires only mid-turn and only while level 118's taunt is still missing.
	/// </summary>
	bool getSecretBeer() {
		float angleDifference = Mathf.DeltaAngle(cameraRotationY, 105);
		if(zone == 4 && (selectedSlot == 3 || selectedSlot == 4)) {
			if(angleDifference > -12 && angleDifference < 12) {
				return !Accounts.current.levels[118].tauntFound;
			}
		}
		return false;
	}

	/// <summary>
	/// selectedSlot must be a level slot, 0–10. The main and episode rows have 11 entries, so the
	/// elevator slot 11 would be out of range.
	/// </summary>
	int currentlySelectedLevel() {
		if(selectorEp != -1) {
			return epLevels[selectorEp][selectedSlot];
		}
		if(selectorDlc != -1) {
			return dlcLevels[selectorDlc][zone][selectedSlot];
		}

	    return levelMapping[zone][selectedSlot];
	}

	/// <summary>
	/// enter666 does not return after starting level 91; later branches may call playLevel again,
	/// but playLevel ignores them once levelToGoTo is set. The secret beer does return, so picking
	/// it up doesn't also enter a level.
	/// </summary>
	void playSelected() {
		if (selectedSlot != SLOT_ELEVATOR) {
			int collectedTaunts = tauntsForZone(zone);
			int skulls = skullsForZone(zone);
			if(enter666()) {
				playLevel(91);
			} else if(getSecretBeer()) {
				Destroy(GameObject.Find("taunt"));
				OneLiners.beerPickedUp();
				Accounts.current.levels[118].tauntFound = true;
				Accounts.flushGameData();
				return; // don't enter the level
			}
			// On floor 8, slot 1 needs a skull on level 90, slot 2 needs all 9 bacon strips, and
			// slots above 2 are Helliku signs that stay locked.
			if(selectedSlot == 1 && zone == 8) {
				if (Accounts.current.levels[90].skullWonTier > 0) {
					playLevel(currentlySelectedLevel());
				}
				else {
					lockedAnimation();
				}
			} else if(selectedSlot == 2 && zone == 8) {
			// bacon
				if (baconStripsFound() >= 9) {
					playLevel(currentlySelectedLevel());
				}
				else {
					lockedAnimation();
				}
			} else if(zone == 8 && selectedSlot > 2 /*helliku*/) {
				lockedAnimation();
			} else if(selectedSlot < 9) {
				playLevel(currentlySelectedLevel());
			} else if(selectedSlot == SLOT_TAUNT) {
				if (collectedTaunts >= 8) {
					playLevel(currentlySelectedLevel());
				}
				else {
					lockedAnimation();
				}
			} else if (selectedSlot == 9) {
				if (skulls >= 8) {
					playLevel(currentlySelectedLevel());
				}
				else {
					lockedAnimation();
				}
			}
		} else {
			// From the elevator slot, confirming goes one floor down once this floor's boss is
			// beaten.
			if(canGoToNextFloor(zone)) {
				moveZoneToIndex(zone + 1);
			} else {
				lockedAnimation();
			}
		}
	}

	/// <summary>
	/// Used by the number keys. Floor 0 is always reachable; any other floor needs the previous
	/// floor's boss beaten. The camera turns to the elevator slot before the move, and
	/// moveZoneToIndex ignores the request mid-travel.
	/// </summary>
	void moveFloor(int zoneIndex) {
		if(zoneIndex == 0 || canGoToNextFloor(zoneIndex-1)) {
			setSelectedSlot(count-1);
			moveZoneToIndex(zoneIndex);
		}
	}

	/// <summary>
	/// The number keys and the beer raycast run before the focus check, so they also work while the
	/// cursor is locked; camera sync, scene loads and navigation come after it.
	/// </summary>
	void Update() {
		SeumUI.update();

		AudioManager.muteSounds = AudioManager.muteSoundsUI = GameSettings.settings.muteSounds;
		AudioManager.muteVoices = GameSettings.settings.muteVoices;
		// Keys 1–9 on the main row or the keypad jump to floors 0–8.
		if(Input.GetKeyDown(KeyCode.Alpha1) || Input.GetKeyDown(KeyCode.Keypad1)) {
			moveFloor(0);
		}
		if(Input.GetKeyDown(KeyCode.Alpha2) || Input.GetKeyDown(KeyCode.Keypad2)) {
			moveFloor(1);
		}
		if(Input.GetKeyDown(KeyCode.Alpha3) || Input.GetKeyDown(KeyCode.Keypad3)) {
			moveFloor(2);
		}
		if(Input.GetKeyDown(KeyCode.Alpha4) || Input.GetKeyDown(KeyCode.Keypad4)) {
			moveFloor(3);
		}
		if(Input.GetKeyDown(KeyCode.Alpha5) || Input.GetKeyDown(KeyCode.Keypad5)) {
			moveFloor(4);
		}
		if(Input.GetKeyDown(KeyCode.Alpha6) || Input.GetKeyDown(KeyCode.Keypad6)) {
			moveFloor(5);
		}
		if(Input.GetKeyDown(KeyCode.Alpha7) || Input.GetKeyDown(KeyCode.Keypad7)) {
			moveFloor(6);
		}
		if(Input.GetKeyDown(KeyCode.Alpha8) || Input.GetKeyDown(KeyCode.Keypad8)) {
			moveFloor(7);
		}
		if(Input.GetKeyDown(KeyCode.Alpha9) || Input.GetKeyDown(KeyCode.Keypad9)) {
			moveFloor(8);
		}

		if(player.GetButtonDown(4)) {
			// Casts through every collider under the cursor; a hit on an object named "taunt"
			// picks up level 118's beer and saves at once.
			Ray ray = selectorCamera.GetComponent<Camera>().ScreenPointToRay(GameCursor.positionDeviceYRev());
			RaycastHit[] hits = Physics.RaycastAll(ray);
			foreach(RaycastHit hit in hits) {
				if(hit.transform.name == "taunt") {
					Destroy(hit.transform.gameObject);
					OneLiners.beerPickedUp();
					Accounts.current.levels[118].tauntFound = true;
					Accounts.flushGameData();
				}
			}
		}

		// performance related
		if(!Accounts.current.bigFrameDropDetected && !LevelTransition.inProgress()) {
			if(Time.smoothDeltaTime > tresholdToDecreaseQuality) {
				if(++badFrameCounter > 120) {
					Accounts.current.bigFrameDropDetected = true;
					Accounts.flushGameData();

					GameSettings.settings.qualityLevel = 0;
					QualitySettings.SetQualityLevel(GameSettings.settings.qualityLevel);
					Game.syncEffectPrefab();
					GameSettings.flushData();
				}
			} else {
				badFrameCounter = Mathf.Max(0,badFrameCounter-1);
			}
		}

		// Re-evaluated every frame so a quality change made elsewhere switches the two effects at
		// once.
		selectorCamera.GetComponent<Smaa.SMAA>().enabled = UnityUtils.checkQualityLevelMoreOrEqual("SeumUltra");
		selectorCamera.GetComponent<SSAOPro>().enabled = UnityUtils.checkQualityLevelMoreOrEqual("SeumNormal");
		GameCursor.performUpdate();
		DebugHud.performUpdate();
		
		LeaderboardsBackend.updateGeneric();

		// While unfocused or while the debug HUD holds the mouse, nothing after this line runs,
		// including camera sync and the pending scene loads.
		if (Game.inFocus == false || DebugHud.isCapturingMouse()) { // cursor locked
			return;
		}

		// Applied only after the transition so the player sees the camera turn to the requested
		// slot.
		if (LevelTransition.transitionEnded() && selectedAnimateToSlotSignal != -1) {
			setSelectedSlot(selectedAnimateToSlotSignal);
			selectedAnimateToSlotSignal = -1;
		}

		syncCamera();

		if(LevelTransition.transitionEnded() && levelToGoTo != -1) {
			Game.startedFrom = StartedFrom.DEFAULT;
			// Saving the chosen level makes the next Start restore this floor and slot.
			Accounts.current.lastLevel = levelToGoTo;
			SceneManager.LoadScene("Game");
		}
		if(LevelTransition.transitionEnded() && goToMainMenuSignal) {
			SceneManager.LoadScene("MainMenu");
		}

		// All turning and floor changes wait until the elevator is at rest.
		if (lastZone == zone) {
			if (player.GetButtonDown(20)) {
				turn(-1);
			}

			if (player.GetButtonDown(21)) {
				turn(+1);
			}

			if (selectedSlot == SLOT_ELEVATOR) {
				if (zone > 0 && player.GetButtonDown(22)) {
					moveZoneToIndex(zone - 1);
				}
				if (zone < 8 && player.GetButtonDown(23) && canGoToNextFloor(zone)) {
					moveZoneToIndex(zone + 1);
				}

			} else {
				if (player.GetButtonDown(22)) {
					// Turns toward the elevator: SLOT_ELEVATOR - selectedSlot steps one way, minus
					// count steps the other way. From slot 3, turn(8) lands on (3 + 8) % 12 = 11,
					// and turn(-4) gives -1, which setSelectedSlot wraps to 11.
					turn((SLOT_ELEVATOR - selectedSlot) - this.count);
				}

				if (player.GetButtonDown(23)) {
					turn((SLOT_ELEVATOR - selectedSlot));
				}
			}
		}

		// In the editor a different Rewired action triggers the return to the main menu; the flag
		// keeps a held button from restarting the outro.
		if((Application.isEditor ? player.GetButtonDown(14) : player.GetButtonDown(13)) && !goToMainMenuSignal) {
			LevelTransition.startOutro(true);
			goToMainMenuSignal = true;
		}

		if(player.GetButtonDown(24)) {
			playSelected();
		}

		Vector3 selectedLevelOffset = Vector3.zero;
		if(levelToGoTo != -1) {
			selectedLevelOffset = selectorCamera.transform.forward * (Time.time - levelToGoToTimestamp) * 50;
		}
		Vector3 locationLockedOffset = Vector3.zero;
		// PingPong over 0.125 s rises 0→1 and falls back over 0.25 s, pushing the camera up to 3
		// units forward and back.
		if(tryLockedTimestamp > 0) {
			float time = Time.time - tryLockedTimestamp;
			if(time < 0.25f) {
				float multiplier = Mathf.PingPong(time, 0.125f) / 0.125f;
				locationLockedOffset = selectorCamera.transform.forward * multiplier*3;
			} else {
				tryLockedTimestamp = -1;
            }
		}

		// One floor takes 1.2 s and each extra floor adds 0.4 s: moving from floor 0 to 3 takes
		// 1.2 + 2 * 0.4 = 2.0 s.
		float duration = 1.2f + Mathf.Max(0, Mathf.Abs(lastZone - zone) - 1) * 0.4f;
		float elapsed = Time.time - zoneChangeTimestamp;
		// Max with 0 keeps the intro's start at floor -1 from showing as a negative floor.
		currentZone = Mathf.Max(0, (int)Mathf.SmoothStep(lastZone, zone, elapsed / duration));
		// The landing time set here is what the intro in OnGUI waits on.
		if (elapsed >= duration && lastZone != zone) {
			lastZone = zone;
			elevatorLandedTimestamp = Time.time;
		}
		// Both interpolations clamp t, so once the move ends both equal zone * -20. The camera
		// follows the eased curve; the elevator blends in 12.5% of the linear one, so the two
		// drift slightly apart while moving.
		float lerp1 = Mathf.SmoothStep(lastZone, zone, elapsed / duration) * -20;
		float lerp2 = Mathf.Lerp(lastZone, zone, elapsed / duration) * -20;
		float finalLerp = Mathf.Lerp(lerp1, lerp2, 0.125f);
		elevator.transform.position = elevatorOriginalPosition + new Vector3(0, finalLerp, 0);
		Vector3 offset = new Vector3(0, originalCameraY + lerp1, 0);
		selectorCamera.transform.position = selectedLevelOffset + locationLockedOffset + offset;
	}


	/// <summary>
	/// Current camera yaw in slot space, 0 at slot 0 and 30 per slot; syncCamera eases it toward
	/// the selected slot.
	/// </summary>
	float cameraRotationY = 0;

	/// <summary>
	/// Turns at 200 degrees per second, so one 30-degree step takes 0.15 s. The world yaw is the
	/// slot angle minus 150 degrees (five slots).
	/// </summary>
	void syncCamera() {
		float deltaAngle = 360.0f / count;
		float relativeAngle = selectedSlot * deltaAngle;
		cameraRotationY = Mathf.MoveTowardsAngle(cameraRotationY, relativeAngle, Time.deltaTime * 200);

		selectorCamera.transform.rotation = Quaternion.Euler(0, cameraRotationY - deltaAngle * 5, 0);
		adjustGateVolumes();
	}

	/// <summary>
	/// C#'s % keeps the sign, so turning left from slot 0 gives -1, which setSelectedSlot wraps to
	/// 11.
	/// </summary>
	void turn(int direction) {
		setSelectedSlot((selectedSlot + direction) % count);
	}

	/// <summary>
	/// Returns the step count the shorter way around the ring. From slot 1 to slot 10 with 12
	/// slots, left is 9 and right is 12 - 10 + 1 = 3, so the result is 3.
	/// </summary>
	int portalDistance(int currentSlot, int targetSlot, int count) {
		int fromLeft;
		int fromRight;

		if (currentSlot > targetSlot) {
			fromLeft = count - currentSlot + targetSlot;
			fromRight = (currentSlot - targetSlot);
		}
		else {
			fromLeft = targetSlot - currentSlot;
			fromRight = count - targetSlot + currentSlot;
		}

		return Mathf.Abs(fromRight < fromLeft ? fromRight * -1 : fromLeft);
	}

	/// <summary>
	/// Chooses footsteps from the distance before any wrap: more than 3 steps plays the loud sound.
	/// A negative slot from turn is wrapped by adding count, and the timestamp restarts the lock
	/// icon animation.
	/// </summary>
	void setSelectedSlot(int slot) {
		if(selectedSlot != slot) {
			int distance = portalDistance(selectedSlot, slot, count);
			if(distance > 3) {
				AudioManager.play2DSound(AudioManager.sounds2D.footstepsLoud, false, 1.0f);
			} else {
				AudioManager.playRandom2DSound(AudioManager.sounds2D.footstep, false, 1.0f);
			}
			if (slot < 0) {
				slot += count;
			}
			selectedSlot = slot;
			slotChangedTimestamp = Time.time;
		}
	}

	/// <summary>
	/// Ignored in episode mode and while the elevator is still moving. lastZone still holds the old
	/// floor here, so diff is the travel distance: two floors plays moveFloors[1].
	/// </summary>
	void moveZoneToIndex(int index) {
		if(selectorEp != -1) {
			return;
		}
		if(lastZone == zone) {
			zone = index;
			zoneChangeTimestamp = Time.time;
			refreshScoresForZone(zone);
			int diff = Mathf.Abs(lastZone - zone);
			if(diff >= 1) {
				AudioManager.play2DSound(AudioManager.sounds2D.moveFloors[diff-1], false, 1.0f);
			}

			// The announcement plays only on moving down to an unlocked floor where no level has
			// been started.
			bool unlockedNewZone = zone == 0 || canGoToNextFloor(zone-1);
			int sumTimesStarted = 0;
			for(int i = 0; i < levelMapping[zone].Length; i++) {
				LevelData levelStats = Accounts.current.levels[levelMapping[zone][i]];
				sumTimesStarted += levelStats.timesStarted;
			}

			if(unlockedNewZone && sumTimesStarted == 0 && zone > lastZone) {
				OneLiners.mapGoingDown(zone);
			}
		}
	}

	GameObject elevator;
	Vector3 elevatorOriginalPosition;

	/// <summary>
	/// Net count of slow frames used by the quality check in Update.
	/// </summary>
	int badFrameCounter = 0;
	const float tresholdToDecreaseQuality = 0.025f;

	/// <summary>
	/// The first call wins until the scene changes. The mutator is cleared before the outro if the
	/// level does not allow mutators.
	/// </summary>
	void playLevel(int level) {
		if (levelToGoTo == -1) {
			if(!canUseMutatorsOnLevel(level)) {
				currentLevelMutator = 0;
			}
			LevelTransition.startOutro(true);
			levelToGoTo = level;
			levelToGoToTimestamp = Time.time;
		}
	}

	/// <summary>
	/// Shared by the static drawDemoEndScreen; six portal clicks, each within 0.5 s of the last,
	/// load level 9.
	/// </summary>
	static float portalClickTimestamp = -1;
	static int portalClickCounter = 0;

	static float beerAnimationTimestamp = -100;

	public static int SECRET_LEVEL = 9;

	/// <summary>
	/// Each block draws inside a stashed matrix, and every stash is paired with an unstash so later
	/// drawing keeps the right matrix.
	/// </summary>
	public static void drawDemoEndScreen() {
		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveZoomMiddleCenter);
			DemoEndScreenPsd.draw_background(0, 0, 1, 1, 1, 1);
		SeumUI.unstashMatrix();

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleRight);
			DemoEndScreenPsd.draw_backgroundPortal(0, 0, 1, 1, 1, 1);
			// The click streak restarts if more than 0.5 s pass between clicks.
			if(Time.unscaledTime - portalClickTimestamp > 0.5f) {
				portalClickCounter = 0;
			}
			// The button's third argument drops to 0 on a click and returns to 1 over 0.25 s,
			// because elapsed * 4 reaches 1 at 0.25 s.
			if(DemoEndScreenPsd.button_portalClick(0, 0, 1 - Mathf.Clamp01((Time.unscaledTime - portalClickTimestamp) * 4), 1, 1, 1)) {
				portalClickTimestamp = Time.unscaledTime;
				if(++portalClickCounter >= 6) {
					Game.startedFrom = StartedFrom.DEFAULT;
					Accounts.current.lastLevel = 9;
					SceneManager.LoadScene("Game");
				}
			}
		SeumUI.unstashMatrix();

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomRight);
			DemoEndScreenPsd.draw_pine(0, 0, 1, 1, 1, 1);
			DemoEndScreenPsd.draw_headup(0, 0, 1, 1, 1, 1);
		SeumUI.unstashMatrix();

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomLeft);
			DemoEndScreenPsd.draw_seumLogo(0, 0, 1, 1, 1, 1);
		SeumUI.unstashMatrix();

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopCenter);
			DemoEndScreenPsd.draw_title(0, 0, 1, 1, 1, 1);
		SeumUI.unstashMatrix();

		drawCircleStats(0, offsetX: -250);

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
			DemoEndScreenPsd.draw_middle(0, 0, 1, 1, 1, 1);

			// The beer button shows until level 118's taunt is found; after that the taunt image
			// flashes once over one second.
			LevelData taunt118Data = Accounts.current.levels[118];
			if (taunt118Data.tauntFound == false) {
				if (DemoEndScreenPsd.button_taunt(0, 0, 1, 1, 1, 1)) {
					taunt118Data.tauntFound = true;
					beerAnimationTimestamp = Time.unscaledTime;
					Accounts.flushGameData();
				}
			} else {
				if(Time.unscaledTime - beerAnimationTimestamp < 1) {
					// PingPong over elapsed * 2 makes the value go 1→0→1 within the one second.
					float alpha = 1 - Mathf.PingPong((Time.unscaledTime - beerAnimationTimestamp) * 2, 1);
					DemoEndScreenPsd.draw_taunt(0, 0, alpha, 1, 1, 1);
				}
			}
		SeumUI.unstashMatrix();
	}

	/// <summary>
	/// Counts the taunt slot (index 10) of floors 0–7 plus level 149, at most 9, which is the
	/// number floor 8's slot 2 requires.
	/// </summary>
	public static int baconStripsFound() {
		int found = 0;
		for(int i = 0; i < levelMapping.Length - 1; i ++) {
			if(Accounts.current.levels[levelMapping[i][SLOT_TAUNT]].tauntFound) {
				found ++;
			}
		}
		if(Accounts.current.levels[149].tauntFound) {
			found ++;
		}
		return found;
	}

	/// <summary>
	/// Keeps spaces and returns a random letter from the current word, from index up to the next
	/// space. In "hell fire" at index 1 the range is 1..3, so 'e', 'l' or 'l'. Word lengths and
	/// spacing survive the scrambling.
	/// </summary>
	char getRandomLetter(string line, int index) {
		if(line[index] == ' ') {
			return ' ';
		}
		int endIndex = line.IndexOf(" ", index);
		if(endIndex == -1) {
			endIndex = line.Length;
		}
		return line[UnityEngine.Random.Range(index, endIndex)];
	}

	/// <summary>
	/// Text shown in the caption bar; OnGUI sets it each pass, and drawHoverMessage animates when
	/// it changes.
	/// </summary>
	private string hoverMessage = "";
	private string lastHoverMessage = "";

	/// <summary>
	/// An offset of -60 hides the caption and 0 shows it. Showing slides in over 1/6 s and hiding
	/// slides out over 1/8 s, each starting from the moment the message changed.
	/// </summary>
	void drawHoverMessage() {
		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopCenter);
			float offset = -60; // -60
			if(lastHoverMessage != hoverMessage) {
				lastHoverMessage = hoverMessage;
				if(hoverMessage == "") {
					showLevelPlayHintTimestamp = -1;
					if(showLevelPlayHintWithdrawTimestamp < 0) {
						showLevelPlayHintWithdrawTimestamp = Time.time;
					}
				} else {
					if(showLevelPlayHintTimestamp < 0) {
						showLevelPlayHintTimestamp = Time.time;
					}
					showLevelPlayHintWithdrawTimestamp = -1;
				}
			}
			if(showLevelPlayHintTimestamp > 0) {
				offset = -60 + 60 * Mathf.Clamp01((Time.time - showLevelPlayHintTimestamp) * 6);
			} else if(showLevelPlayHintWithdrawTimestamp > 0) {
				offset = -60 + 60 * (1 - Mathf.Clamp01((Time.time - showLevelPlayHintWithdrawTimestamp) * 8));
			}
			LevelSelectorPsd.draw_playLevelCaption(0, offset, 1, 1, 1, 1);

			int fontSize = 22;
			// The Russian text uses a font size 2 points smaller.
			if(GameSettings.isRussianLanguage()) {
				fontSize -= 2;
			}
			SeumUI.label(UnityUtils.moveRect(LevelSelectorPsd.playLevelCaption_rect, 0, offset), hoverMessage, SeumUI.fontSize(hoverMessage, fontSize, 44), TextAnchor.MiddleCenter, "#debd95");
		SeumUI.unstashMatrix();
	}

	float showLevelPlayHintTimestamp = -1;
	float showLevelPlayHintWithdrawTimestamp = -1;

	/// <summary>
	/// Animates only in seconds whose integer part is a multiple of everyXSeconds. During that
	/// second the sprite swings twice through ±10 degrees and grows to 1.125 mid-second. Time 0
	/// qualifies, so a lock icon jumps as soon as its slot is selected.
	/// </summary>
	void drawJumpingSprite(Texture texture, Rect rect, float localTime, int everyXSeconds = 3) {
		float rotation = 0;
		float scale = 1;
		if (((int)localTime % everyXSeconds) == 0) {
			float time = (localTime - (int)localTime);
			rotation = Mathf.Sin(time * Mathf.PI * 2 * 2);
			scale = 1 + Mathf.Sin(time * Mathf.PI) * 0.125f;
		}
		Hud.draw(texture, rect, rotation * 10, scale, scale, rect.width * 0.5f, rect.height * 0.5f, 1, 1, 1, 1);
	}

	/// <summary>
	/// Same timing as drawJumpingSprite, but the sprite comes from a region of an atlas texture.
	/// </summary>
	void drawAtlasJumpingSprite(Texture atlas, Rect uv, Rect rect, float localTime, int everyXSeconds = 3) {
		float rotation = 0;
		float scale = 1;
		if (((int)localTime % everyXSeconds) == 0) {
			float time = (localTime - (int)localTime);
			rotation = Mathf.Sin(time * Mathf.PI * 2 * 2);
			scale = 1 + Mathf.Sin(time * Mathf.PI) * 0.125f;
		}
		Hud.drawAtlas(atlas, uv, rect, rotation * 10, scale, scale, rect.width * 0.5f, rect.height * 0.5f, 1, 1, 1, 1);
	}

	/// <summary>
	/// Mutators are off for levels started from the level editor or workshop; otherwise the level
	/// needs an uber skull (tier 2) and its taunt.
	/// </summary>
	public static bool canUseMutatorsOnLevel(int level) {
		if(Game.startedFrom == StartedFrom.LEVEL_EDITOR || Game.startedFrom == StartedFrom.WORKSHOP) {
			return false;
		}

		LevelData levelStats = Accounts.current.levels[level];
		return levelStats.skullWonTier >= 2 && levelStats.tauntFound;
	}

	/// <summary>
	/// Ignored while a transition runs, so the back button can't stack outros.
	/// </summary>
	void back() {
		if(!LevelTransition.inProgress()) {
			LevelTransition.startOutro(true);
			goToMainMenuSignal = true;
		}
	}

	void OnGUI() {
		// Draws the extra counters and toggles first, under its own scaled matrix.
		ZMyGUI(); // mod

		SeumUI.recalculateMatrices();
		SeumUI.initFont(font);

		// Counted once per pass for the lock icons and panels below.
		int skulls = skullsForZone(zone);
		int collectedTaunts = tauntsForZone(zone);
		bool defaultCampaign = selectorEp == -1 && selectorDlc == -1;

		// Intro phase 1 draws only the transition until the elevator has landed, when lastZone
		// stops being -1.
		if(defaultCampaign && Accounts.current.introData == 1) {
			LevelTransition.draw();
			if(lastZone >= 0) {
				Accounts.current.introData = 2;
			}
			return; // to hide subtitles
		} else if(defaultCampaign && Accounts.current.introData == 2) {
			if(Time.time - elevatorLandedTimestamp > 0.3f) {
				selectedSlot = 0; // set to the first level
				AudioManager.playRandom2DSound(AudioManager.sounds2D.footstep, false, 1.0f);
				Accounts.current.introData = 3;
				Accounts.flushGameData();
			}
			return; // to hide subtitles
		}

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
		// The hover tests run inside the same matrices as the drawing so cursor and rectangles
		// share coordinates.
		bool buttonPlayExtendedHovered = LevelSelectorPsd.buttonPlayExtended_area_rect.Contains(GameCursor.position);
		SeumUI.unstashMatrix();
		if(buttonPlayExtendedHovered) {
			if(selectedSlot != SLOT_ELEVATOR) {
				SeumUI.stashAndReplaceMatrix(SeumUI.responsiveStretchedVertically(0.5f, 0));
				LevelSelectorPsd.draw_playLevelHighlight(0, 0, 1, 1, 1, 1);
				SeumUI.unstashMatrix();
			}
		}

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomLeft);
		bool buttonBackReservedHovered = LevelSelectorPsd.buttonBackReserved_area_rect.Contains(GameCursor.position);
		SeumUI.unstashMatrix();

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveStretchedVertically(0, 0));
		// The left edge counts as hovered only left of the area's width and not over the back
		// button, which shares that corner.
		bool leftExtendedHovered = GameCursor.position.x < LevelSelectorPsd.buttonLeftExtended_area_rect.width && !buttonBackReservedHovered;
		if(leftExtendedHovered) {
			LevelSelectorPsd.draw_leftExtendedGlow(0, 0, 0.48f, 1, 1, 1);
		}
		if(SeumUI.areaButton(leftExtendedHovered)) {
			turn(-1);
		}
		SeumUI.unstashMatrix();

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveStretchedVertically(1, 0));
		bool rightExtendedHovered = GameCursor.position.x > LevelSelectorPsd.buttonRightExtended_area_rect.x;
		if(rightExtendedHovered) {
			LevelSelectorPsd.draw_rightExtendedGlow(0, 0, 0.48f, 1, 1, 1);
		}
		if(SeumUI.areaButton(rightExtendedHovered)) {
			turn(+1);
		}
		SeumUI.unstashMatrix();
		
		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomLeft);
		if (SeumUI.button(LevelSelectorPsd.buttonBack_rect, Strings.UI.mainMenu, ButtonType.Normal, 26)) { 
			back();
		}
		SeumUI.unstashMatrix();

		// draw slider
		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomCenter);
			LevelSelectorPsd.draw_slider_background(0, 0, 1, 1, 1, 1);

			float mapOffsetX = 88;
			// Lays out slots 0–10 left to right, starting 88 px in and advancing by sliderOffsets.
			for(int i = 0; i < SLOT_ELEVATOR; i++) {
				int localSelectedLevel;
				localSelectedLevel = i < levelMapping[zone].Length ? levelMapping[zone][i] : -1;
				if(selectorEp != -1) {
					localSelectedLevel = epLevels[selectorEp][i];
				}
				if(selectorDlc != -1) {
					localSelectedLevel = dlcLevels[selectorDlc][zone][i];
				}
				// The fallback hint is only used where the row has no level: floor 8 slots 3–10
				// become "Helliku #1" to "#8".
				string hint = "Helliku #" + (i - 2);
				if(localSelectedLevel != -1) {
					hint = Hud.levelNameString(localSelectedLevel);
				}

				int slotResult = buttonContinuous_slider_element_background(i == selectedSlot, mapOffsetX, 0, hint);
				// A press on the selected slot plays it; a press or drag onto another slot selects
				// it, so dragging sweeps across the slider. Ignored while the elevator moves.
				if(slotResult > 0 && lastZone == zone) {
					if(selectedSlot != i) {
						setSelectedSlot(i);
					} else if(slotResult == 1){
						playSelected();
					}
				}

				if(localSelectedLevel != -1) {
					LevelData nodeStats = Accounts.current.levels[localSelectedLevel];
					if(nodeStats.skullWonTier >= 1) {
						LevelSelectorPsd.draw_slider_skullNormal(mapOffsetX, 0, 1, 1, 1, 1);
					}
					if(nodeStats.skullWonTier >= 2) {
						LevelSelectorPsd.draw_slider_skullUber(mapOffsetX, 0, 1, 1, 1, 1);
					}
					// Icons stack: normal skull from tier 1, uber skull from tier 2, then the
					// peak, then bacon in the taunt slot or a beer elsewhere.
					if(nodeStats.peakFound) {
						LevelSelectorPsd.draw_slider_peak(mapOffsetX, 0, 1, 1, 1, 1);
					}
					if(nodeStats.tauntFound) {
						if(i == SLOT_TAUNT) {
							LevelSelectorPsd.draw_slider_bacon(mapOffsetX, 0, 1, 1, 1, 1);
						} else {
							LevelSelectorPsd.draw_slider_taunt(mapOffsetX, 0, 1, 1, 1, 1);
						}
					}
					if(nodeStats.tauntFound) {
						if (i == SLOT_TAUNT) {
							LevelSelectorPsd.draw_slider_bacon(mapOffsetX, 0, 1, 1, 1, 1);
						}
						else {
							LevelSelectorPsd.draw_slider_taunt(mapOffsetX, 0, 1, 1, 1, 1);
						}
					}
				}
				mapOffsetX += sliderOffsets[i];
			}
			// draw elevator
			if(buttonContinuous_slider_element_background(selectedSlot == SLOT_ELEVATOR, 0, 0, Strings.UI.elevator) > 0 &&
					lastZone == zone && selectedSlot != SLOT_ELEVATOR) {
				setSelectedSlot(SLOT_ELEVATOR);
			}
			LevelSelectorPsd.draw_slider_elevatorIcon(0, 0, 1, 1, 1, 1);
			// The elevator pulses when the next floor is unlocked and none of its levels has been
			// started; the zone check keeps zone + 1 inside the table.
			if(zone != 8 && selectedSlot != SLOT_ELEVATOR && selectorEp == -1) {
				int sumTimesStarted = 0;
				for(int i = 0; i < levelMapping[zone + 1].Length; i++) {
					LevelData levelStats = Accounts.current.levels[levelMapping[zone + 1][i]];
					sumTimesStarted += levelStats.timesStarted;
				}
				if(canGoToNextFloor(zone) && sumTimesStarted == 0) {
					LevelSelectorPsd.draw_slider_elevatorGlow(0, 0, (1 + Mathf.Sin(Time.time * 6 + 0.5f)) * 0.75f, 1, 1, 1);
				}
			}

			// Floor 8 has no boss, taunt level or next floor, so these lock icons are drawn only
			// on floors 0–7.
			if(zone != 8 && skulls < 8) {
				LevelSelectorPsd.draw_slider_lockBoss(0, 0, 1, 1, 1, 1);
			}

			if(zone != 8 && collectedTaunts < 8) {
				LevelSelectorPsd.draw_slider_lockSecret(0, 0, 1, 1, 1, 1);
			}

			if(zone != 8 && !bossLevelBeatenInZone(zone)) {
				LevelSelectorPsd.draw_slider_lockElevator(0, 0, 1, 1, 1, 1);
			}

			LevelSelectorPsd.draw_slider_foreground(0, 0, 1, 1, 1, 1);
		SeumUI.unstashMatrix();

		GameCursor.show = true;
		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
			// Cleared each pass and set again only while a Helliku slot is selected.
			helliku = null;
			if(selectedSlot == SLOT_ELEVATOR) {
				hoverMessage = "";

				// Uses currentZone so the stats follow the floor passing by during travel.
				drawCircleStats(currentZone);

				if (selectorEp == -1) 
				{
					LevelSelectorPsd.draw_elevator_chains(0, -250, 1, 1, 1, 1);
					LevelSelectorPsd.draw_elevator_background(0, 0, 1, 1, 1, 1);

					// draw and rotate saw
					float sawRot = 0;
					// The saws spin only while travelling, in a direction set by up or down; time
					// * 2000 is the angle, so they turn 2000 degrees per second.
					if(zone != lastZone) {
						sawRot = -Mathf.Sign(zone - lastZone) * Time.time * 2000;
					}
					Hud.drawAtlas(LevelSelectorPsd.atlases[LevelSelectorPsd.elevator_saw1_uv_id], LevelSelectorPsd.elevator_saw1_uv, LevelSelectorPsd.elevator_saw1_rect, sawRot, 1, 1, 0.5f*LevelSelectorPsd.elevator_saw1_rect.width, 0.5f*LevelSelectorPsd.elevator_saw1_rect.height, 1, 1, 1, 1);
					Hud.drawAtlas(LevelSelectorPsd.atlases[LevelSelectorPsd.elevator_saw2_uv_id], LevelSelectorPsd.elevator_saw2_uv, LevelSelectorPsd.elevator_saw2_rect, sawRot, 1, 1, 0.5f*LevelSelectorPsd.elevator_saw2_rect.width, 0.5f*LevelSelectorPsd.elevator_saw2_rect.height, 1, 1, 1, 1);
					Hud.drawAtlas(LevelSelectorPsd.atlases[LevelSelectorPsd.elevator_saw3_uv_id], LevelSelectorPsd.elevator_saw3_uv, LevelSelectorPsd.elevator_saw3_rect, sawRot, 1, 1, 0.5f*LevelSelectorPsd.elevator_saw3_rect.width, 0.5f*LevelSelectorPsd.elevator_saw3_rect.height, 1, 1, 1, 1);
					Hud.drawAtlas(LevelSelectorPsd.atlases[LevelSelectorPsd.elevator_saw4_uv_id], LevelSelectorPsd.elevator_saw4_uv, LevelSelectorPsd.elevator_saw4_rect, sawRot, 1, 1, 0.5f*LevelSelectorPsd.elevator_saw4_rect.width, 0.5f*LevelSelectorPsd.elevator_saw4_rect.height, 1, 1, 1, 1);

					LevelSelectorPsd.draw_elevator_foreground(0, 0, 1, 1, 1, 1);

					// draw elevator buttons
					for(int i = 0; i < levelMapping.Length; i ++) {
						float posX = ((i%2)*133f);
						float posY = ((i/2)*66);
						if(i == 8) {
							posX = 60;
						}
						bool isUnlocked = i == 0 || canGoToNextFloor(i-1);
						bool isCurrent = i == currentZone;

						if(UnityUtils.moveRect(LevelSelectorPsd.elevator_locked_rect, posX, posY).Contains(GameCursor.position)) {
							if(isCurrent) {
								LevelSelectorPsd.button_elevator_currentHover(posX, posY, 1, 1, 1, 1);
								hoverMessage = Strings.UI.currentFloor;
							} else if(isUnlocked) {
								if(LevelSelectorPsd.button_elevator_unlockedHover(posX, posY, 1, 1, 1, 1)) {
									moveZoneToIndex(i);
								}
								hoverMessage = Strings.UI.moveToFloor + " " + "-" + (i+1);
							} else {
								bool show = true;
								// In DLC mode locked floors from index 2 upward get no hover or
								// message; the mask drawn below covers them.
								if(selectorDlc != -1 && i >= 2) {
									show = false;
								}
								if(show) {
									if(LevelSelectorPsd.button_elevator_lockedHover(posX, posY, 1, 1, 1, 1)) {
										lockedAnimation();
									}
									hoverMessage = Strings.UI.beatLevel;
									// The placeholder becomes the floor index times ten, so locked
									// floor index 3 shows "30".
									hoverMessage = hoverMessage.Replace("%level%", (i*10).ToString());
								}
							}
						} else if(isCurrent) {
							LevelSelectorPsd.button_elevator_current(posX, posY, 1, 1, 1, 1);
						} else if (isUnlocked) {
							LevelSelectorPsd.button_elevator_unlocked(posX, posY, 1, 1, 1, 1);
						} else {
							LevelSelectorPsd.button_elevator_locked(posX, posY, 1, 1, 1, 1);
						}

						// Marks unlocked floors, other than the current one, where no level has
						// been started yet.
						int sumTimesStarted = 0;
						for(int j = 0; j < levelMapping[i].Length; j++) {
							LevelData levelStats = Accounts.current.levels[levelMapping[i][j]];
							sumTimesStarted += levelStats.timesStarted;
						}
						if(isUnlocked && !isCurrent && sumTimesStarted == 0) {
							LevelSelectorPsd.draw_elevator_exclamationBackgroundGlow(posX, posY, (1 + Mathf.Sin(Time.time * 6)) * 0.2f, 1, 1, 1);
							LevelSelectorPsd.draw_elevator_exclamationGlow(posX, posY, (1 + Mathf.Sin(Time.time * 6 + 0.5f)) * 0.5f, 1, 1, 1);
							LevelSelectorPsd.draw_elevator_exclamation(posX, posY, 1, 1, 1, 1);
						}
					}

					if(selectorDlc != -1) {
						LevelSelectorPsd.draw_elevator_DSotMLevelSelectMask(0, 0, 1, 1, 1, 1);
					}
				}

				drawHoverMessage();

				SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopCenter);
					LevelSelectorPsd.draw_levelPanelName(0, 0, 1, 1, 1, 1);
					if(selectorEp == -1) {
						SeumUI.label(UnityUtils.moveRect(LevelSelectorPsd.levelPanelName_rect, -12, -3), Strings.UI.elevator + " (" + Strings.UI.floor + " -" + (currentZone + 1) + ")", 32, TextAnchor.MiddleCenter, "#f7af6a");	
					} else {
						SeumUI.label(UnityUtils.moveRect(LevelSelectorPsd.levelPanelName_rect, -12, -3), Strings.UI.elevator + " (" + Strings.UI.EP + " " + (selectorEp+1) + ")", 32, TextAnchor.MiddleCenter, "#f7af6a");	
					}
				SeumUI.unstashMatrix();
			} else if(zone == 8 && selectedSlot > 2 /*helliku*/) {
				// Slots 3–10 map to Helliku entries 0–7; each entry supplies the three lines drawn
				// further down.
				helliku = Strings.hellikuCollection[selectedSlot - 3];

				if(LevelSelectorPsd.button_buttonPlayExtended_area(0, 0, 1, 1, 1, 1)) {
					lockedAnimation();
				}
			} else {
				int level = currentlySelectedLevel();
				LevelData nodeStats = Accounts.current.levels[level];
				LevelSelectorPsd.draw_levelPanel_background(0, 0, 1, 1, 1, 1);
				SeumUI.label(LevelSelectorPsd.levelPanel_finishes_area_rect, Strings.UI.finishes, SeumUI.fontSize(Strings.UI.finishes, 24, SLOT_TAUNT), TextAnchor.MiddleCenter, "#debd95");
				SeumUI.label(LevelSelectorPsd.levelPanel_finishesValue_area_rect, nodeStats.timesFinished.ToString(), 24, TextAnchor.MiddleCenter, "#debd95");
				SeumUI.label(LevelSelectorPsd.levelPanel_deaths_area_rect, Strings.UI.deaths, SeumUI.fontSize(Strings.UI.deaths, 24, SLOT_TAUNT), TextAnchor.MiddleCenter, "#debd95");
				SeumUI.label(LevelSelectorPsd.levelPanel_deathsValue_area_rect, nodeStats.timesDied.ToString(), 24, TextAnchor.MiddleCenter, "#debd95");
				SeumUI.label(LevelSelectorPsd.levelPanel_restarts_area_rect, Strings.UI.restarts, SeumUI.fontSize(Strings.UI.restarts, 24, SLOT_TAUNT), TextAnchor.MiddleCenter, "#debd95");
				SeumUI.label(LevelSelectorPsd.levelPanel_restartsValue_area_rect, nodeStats.timesReset.ToString(), 24, TextAnchor.MiddleCenter, "#debd95");
				SeumUI.label(LevelSelectorPsd.levelPanel_tries_area_rect, Strings.UI.tries, SeumUI.fontSize(Strings.UI.tries, 24, SLOT_TAUNT), TextAnchor.MiddleCenter, "#debd95");
				SeumUI.label(LevelSelectorPsd.levelPanel_triesValue_area_rect, nodeStats.timesStarted.ToString(), 24, TextAnchor.MiddleCenter, "#debd95");
				
				// Scores are drawn at screen centre, moved 230 px left.
				Hud.drawScoresSinglePlayer(level, 0, SeumUI.responsiveMatrix(0.5f, 0.5f, -230, 0), 0);

				if(canUseMutatorsOnLevel(level)) {
					int beforeChange = currentLevelMutator;
					Rect rect = SpeedrunSelectorPsd.mutators_area_rect;
					rect.x -= 280;
					SeumUI.list(rect, ref currentLevelMutator, Speedrun.getAvaliableMutatorNamesDLCCheck(), "", false, ButtonType.Normal, 24);
					// Scores depend on the mutator, so a change reloads the floor's leaderboards.
					if(beforeChange != currentLevelMutator) {
						refreshScoresForZone(zone);
					}
					// Consumes a mouse press inside the mutator list so controls after it in this
					// pass, such as the play area button, don't also take the click.
					int controlID = GUIUtility.GetControlID(FocusType.Passive);
					if (Event.current.GetTypeForControl(controlID) == EventType.MouseDown && rect.Contains(GameCursor.position)) {
						Event.current.Use();
					}
				}

				hoverMessage = Strings.UI.playLevel;

				if(zone == 8 && selectedSlot == 1) {
					// Slot 1 on floor 8 shows "0/1" until level 90 has a skull, and its hint asks
					// to beat level "81".
					if (Accounts.current.levels[90].skullWonTier <= 0) {
						LevelSelectorPsd.draw_lockBackground(0, 0, 1, 1, 1, 1);
						drawAtlasJumpingSprite(LevelSelectorPsd.atlases[LevelSelectorPsd.lockSkull_uv_id], LevelSelectorPsd.lockSkull_uv, LevelSelectorPsd.lockSkull_rect, Time.time - slotChangedTimestamp);
						SeumUI.label(LevelSelectorPsd.lockText_area_rect, string.Format("{0}/{1}", 0, 1), 24, TextAnchor.MiddleCenter, "#debd95");
						if(LevelSelectorPsd.button_buttonPlayExtended_area(0, 0, 1, 1, 1, 1)) {
							lockedAnimation();
						}
						hoverMessage = Strings.UI.beatLevelShort;
						hoverMessage = hoverMessage.Replace("%level%", "81");
					} else {
						if (LevelSelectorPsd.button_buttonPlayExtended_area(0, 0, 1, 1, 1, 1)) {
							this.playLevel(level);
						}
					}
				} else if(zone == 8 && selectedSlot == 2) {
					int collectedBacons = baconStripsFound();
					// Shows found bacon strips out of 9 and keeps the slot locked until all are
					// found.
					if (collectedBacons < 9) {
						LevelSelectorPsd.draw_lockBackground(0, 0, 1, 1, 1, 1);
						drawAtlasJumpingSprite(LevelSelectorPsd.atlases[LevelSelectorPsd.lockBacon_uv_id], LevelSelectorPsd.lockBacon_uv, LevelSelectorPsd.lockBacon_rect, Time.time - slotChangedTimestamp);
						SeumUI.label(LevelSelectorPsd.lockText_area_rect, string.Format("{0}/{1}", collectedBacons, 9), 24, TextAnchor.MiddleCenter, "#debd95");
						if(LevelSelectorPsd.button_buttonPlayExtended_area(0, 0, 1, 1, 1, 1)) {
							lockedAnimation();
						}
						hoverMessage = Strings.UI.findAllBaconStrips;
					} else {
						if (LevelSelectorPsd.button_buttonPlayExtended_area(0, 0, 1, 1, 1, 1)) {
							this.playLevel(level);
						}
					}
				} else if(selectedSlot == SLOT_TAUNT) {
					if(collectedTaunts < 8) {
						LevelSelectorPsd.draw_lockBackground(0, 0, 1, 1, 1, 1);
						drawAtlasJumpingSprite(LevelSelectorPsd.atlases[LevelSelectorPsd.lockTaunt_uv_id], LevelSelectorPsd.lockTaunt_uv, LevelSelectorPsd.lockTaunt_rect, Time.time - slotChangedTimestamp);
						SeumUI.label(LevelSelectorPsd.lockText_area_rect, string.Format("{0}/{1}", collectedTaunts, 8), 24, TextAnchor.MiddleCenter, "#debd95");
						if(LevelSelectorPsd.button_buttonPlayExtended_area(0, 0, 1, 1, 1, 1)) {
							lockedAnimation();
						}
						hoverMessage = Strings.UI.findHiddenBeers;
					} else {
						if (LevelSelectorPsd.button_buttonPlayExtended_area(0, 0, 1, 1, 1, 1)) {
							this.playLevel(level);
						}
					}
				} else if(selectedSlot == SLOT_BOSS) { 
					if(skulls < 8) {
						LevelSelectorPsd.draw_lockBackground(0, 0, 1, 1, 1, 1);
						drawAtlasJumpingSprite(LevelSelectorPsd.atlases[LevelSelectorPsd.lockSkull_uv_id], LevelSelectorPsd.lockSkull_uv, LevelSelectorPsd.lockSkull_rect, Time.time - slotChangedTimestamp);
						SeumUI.label(LevelSelectorPsd.lockText_area_rect, string.Format("{0}/{1}", skulls, 8), 24, TextAnchor.MiddleCenter, "#debd95");
						if(LevelSelectorPsd.button_buttonPlayExtended_area(0, 0, 1, 1, 1, 1)) {
							lockedAnimation();
						}
						hoverMessage = Strings.UI.winMoreSkulls;
					} else {
						if (LevelSelectorPsd.button_buttonPlayExtended_area(0, 0, 1, 1, 1, 1)) {
							this.playLevel(level);
						}
					}
				} else {
					if (LevelSelectorPsd.button_buttonPlayExtended_area(0, 0, 1, 1, 1, 1)) {
						// The enter666 camera window also applies to clicks on the play area.
						if (enter666()) {
							this.playLevel(91);
						}
						else {
							this.playLevel(level);
						}
					}
				}
				
				// The hint appears only while the cursor is over the play area, which slides the
				// caption in or out.
				if(!buttonPlayExtendedHovered) {
					hoverMessage = "";
				}

				drawHoverMessage();
				
				SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopCenter);
					LevelSelectorPsd.draw_levelPanelName(0, 0, 1, 1, 1, 1);
					Hud.drawLevelInfoContent(LevelSelectorPsd.levelPanelName_rect, level, 32);
				SeumUI.unstashMatrix();

				LevelSelectorPsd.draw_levelPanel_skullCountSlot(0, 0, 1, 1, 1, 1);
				LevelSelectorPsd.draw_levelPanel_skullUberCountSlot(0, 0, 1, 1, 1, 1);
				if (nodeStats.skullWonTier >= 1) {
					LevelSelectorPsd.draw_levelPanel_skullCountNormal(0, 0, 1, 1, 1, 1);
				}
				if (nodeStats.skullWonTier >= 2) {
					LevelSelectorPsd.draw_levelPanel_skullCountUber(0, 0, 1, 1, 1, 1);
				}

				int currentSelectedLevel = this.currentlySelectedLevel();
				// Bacon levels get a bacon slot in the panel and other levels a beer slot; each is
				// filled once the taunt is found.
				if(Taunt.isBacon(currentSelectedLevel)) {
					LevelSelectorPsd.draw_levelPanel_baconCountSlot(0, 0, 1, 1, 1, 1);
					
					if(nodeStats.tauntFound) {
						LevelSelectorPsd.draw_levelPanel_baconSmall(0, 0, 1, 1, 1, 1);
					}
				} else {
					LevelSelectorPsd.draw_levelPanel_tauntCountSlot(0, 0, 1, 1, 1, 1);

					if(nodeStats.tauntFound) {
						LevelSelectorPsd.draw_levelPanel_tauntSmall(0, 0, 1, 1, 1, 1);
					}
				}
			}

			// A new sign, or leaving one, restarts the reveal.
			if(helliku != hellikuLast) {
				hellikuLast = helliku;
				hellikuMessageTime = 0;
			}

			if(helliku != null) {
				EasterEggsPsd.draw_hellikuSign_backgroundBlack(0, 0, 0.5f, 1, 1, 1);
				// Each line reveals from left to right as hellikuMessageTime goes from 0 to 3; it
				// advances 2 per second, so a full reveal takes 1.5 s. At 1.5, half of a
				// 20-character line is fixed and the other 10 characters are re-rolled every pass.
				float invTime = Mathf.Clamp(hellikuMessageTime/3, 0, 1);
				float prevTime = Mathf.Clamp(hellikuMessageTime/3, 0, 1);
				float nextTime = Mathf.Clamp(hellikuMessageTime/3, 0, 1);
				
				
				System.Text.StringBuilder invString = new System.Text.StringBuilder(helliku[0].Substring(0, (int)(helliku[0].Length * invTime)));
				System.Text.StringBuilder prevString = new System.Text.StringBuilder(helliku[1].Substring(0, (int)(helliku[1].Length * prevTime)));
				System.Text.StringBuilder nextString = new System.Text.StringBuilder(helliku[2].Substring(0, (int)(helliku[2].Length * nextTime)));

				for(int i = invString.Length; i < helliku[0].Length; i++) {
					invString.Append(getRandomLetter(helliku[0], i));
				}
				for(int i = prevString.Length; i < helliku[1].Length; i++) {
					prevString.Append(getRandomLetter(helliku[1], i));
				}
				for(int i = nextString.Length; i < helliku[2].Length; i++) {
					nextString.Append(getRandomLetter(helliku[2], i));
				}

				SeumUI.label(EasterEggsPsd.hellikuSign_line3_area_rect, invString.ToString(), 40, TextAnchor.MiddleCenter, "#ff0000");
				SeumUI.label(EasterEggsPsd.hellikuSign_line2_area_rect, prevString.ToString(), 40, TextAnchor.MiddleCenter, "#ff0000");
				SeumUI.label(EasterEggsPsd.hellikuSign_line1_area_rect, nextString.ToString(), 40, TextAnchor.MiddleCenter, "#ff0000");

				hellikuMessageTime += Time.deltaTime * 2;
			}

			// Drawn last so subtitles, debug HUD and cursor sit above the panels, with the
			// transition covering everything.
			OneLiners.drawSubtitles();
			DebugHud.draw(this);
			GameCursor.draw();
		SeumUI.unstashMatrix();

		LevelTransition.draw();
	}

	/// <summary>
	/// Static so the demo end screen can reuse it. The percentage is (skulls + uber skulls + beers)
	/// / 33 on floors 0–7, truncated: 8 + 3 + 5 = 16 gives 48%. Floor 8 counts out of 9.
	/// </summary>
	public static void drawCircleStats(int zoneIndex, float offsetX = 0) {
		int skulls = skullsForZone(zoneIndex, minTier: 1);
		int skulls2 = skullsForZone(zoneIndex, minTier: 2);
		int collectedTaunts = tauntsForZone(zoneIndex);
		int tierSum = skulls + skulls2 + collectedTaunts;

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMatrix(0.5f, 0.5f, offsetX, 0));

		int maxSkullsAvaliable = 11;
		int maxSkulls2Avaliable = 11;
		int maxTauntsAvaliable = 11;
		if(zoneIndex == 8) {
			maxSkullsAvaliable = 3;
			maxSkulls2Avaliable = 3;
			maxTauntsAvaliable = 3;
		}

		int foundBonusLevels = 0;
		int levelValue = 0;
		int levelValue2 = 0;

		LevelSelectorPsd.draw_circleStats_background(0, 0, 1, 1, 1, 1);
		SeumUI.label(LevelSelectorPsd.circleStats_skullsNormal_area_rect, string.Format("{0}/{1}", skulls + levelValue, maxSkullsAvaliable), 20, TextAnchor.MiddleCenter, "#debd95");
		SeumUI.label(LevelSelectorPsd.circleStats_skullsUber_area_rect, string.Format("{0}/{1}", skulls2 + levelValue2, maxSkulls2Avaliable), 20, TextAnchor.MiddleCenter, "#debd95");
		SeumUI.label(LevelSelectorPsd.circleStats_taunts_area_rect, string.Format("{0}/{1}", collectedTaunts + foundBonusLevels, maxTauntsAvaliable), 20, TextAnchor.MiddleCenter, "#debd95");
		SeumUI.label(LevelSelectorPsd.circleStats_totalText_area_rect, Strings.UI.completed, 24, TextAnchor.MiddleCenter, "#debd95");
		SeumUI.label(LevelSelectorPsd.circleStats_totalValue_area_rect, ((int)(((float)tierSum) / ((float)(maxSkullsAvaliable + maxSkulls2Avaliable + maxTauntsAvaliable)) * 100)).ToString() + "%", 24, TextAnchor.MiddleCenter, "#debd95");

		int fl_s = GameSettings.isRussianLanguage() ? 20 : 34;
		// The localised floor title is wrapped in rich-text colour and size tags and then used as
		// a format string, with {0} as the 1-based floor number.
		string s_floor = "<color=#f7af6a><size=" + SeumUI.fontSize(Strings.UI.floorStats, fl_s, 16) + ">" + Strings.UI.floorStats + "</size></color>";
		GUI.skin.label.alignment = TextAnchor.MiddleLeft;
		GUI.Label(LevelSelectorPsd.circleStats_zoneName_area_rect, string.Format(s_floor, zoneIndex + 1));

		int finishes = 0, deaths = 0, resets = 0, timesStarted = 0;
		
		// Sums finishes, deaths, restarts and starts over the same row that the skull and taunt
		// counts used.
		if(selectorEp != -1) {
			for(int i = 0; i < epLevels[selectorEp].Length; i++) {
				LevelData levelStats = Accounts.current.levels[epLevels[selectorEp][i]];
				finishes += levelStats.timesFinished;
				deaths += levelStats.timesDied;
				resets += levelStats.timesReset;
				timesStarted += levelStats.timesStarted;
			}
		} else if(selectorDlc != -1) {
			for(int i = 0; i < dlcLevels[selectorDlc][zoneIndex].Length; i++) {
				LevelData levelStats = Accounts.current.levels[dlcLevels[selectorDlc][zoneIndex][i]];
				finishes += levelStats.timesFinished;
				deaths += levelStats.timesDied;
				resets += levelStats.timesReset;
				timesStarted += levelStats.timesStarted;
			}
		} else {
			for(int i = 0; i < levelMapping[zoneIndex].Length; i++) {
				LevelData levelStats = Accounts.current.levels[levelMapping[zoneIndex][i]];
				finishes += levelStats.timesFinished;
				deaths += levelStats.timesDied;
				resets += levelStats.timesReset;
				timesStarted += levelStats.timesStarted;
			}
		}

		SeumUI.label(LevelSelectorPsd.circleStats_finishes_area_rect, Strings.UI.finishes, SeumUI.fontSize(Strings.UI.finishes, 24, SLOT_TAUNT), TextAnchor.MiddleCenter, "#debd95");
		SeumUI.label(LevelSelectorPsd.circleStats_finishesValue_area_rect, finishes.ToString(), 24, TextAnchor.MiddleCenter, "#debd95");
		SeumUI.label(LevelSelectorPsd.circleStats_deaths_area_rect, Strings.UI.deaths, SeumUI.fontSize(Strings.UI.deaths, 24, SLOT_TAUNT), TextAnchor.MiddleCenter, "#debd95");
		SeumUI.label(LevelSelectorPsd.circleStats_deathsValue_area_rect, deaths.ToString(), 24, TextAnchor.MiddleCenter, "#debd95");
		SeumUI.label(LevelSelectorPsd.circleStats_restarts_area_rect, Strings.UI.restarts, SeumUI.fontSize(Strings.UI.restarts, 24, SLOT_TAUNT), TextAnchor.MiddleCenter, "#debd95");
		SeumUI.label(LevelSelectorPsd.circleStats_restartsValue_area_rect, resets.ToString(), 24, TextAnchor.MiddleCenter, "#debd95");
		SeumUI.label(LevelSelectorPsd.circleStats_tries_area_rect, Strings.UI.tries, SeumUI.fontSize(Strings.UI.tries, 24, SLOT_TAUNT), TextAnchor.MiddleCenter, "#debd95");
		SeumUI.label(LevelSelectorPsd.circleStats_triesValue_area_rect, timesStarted.ToString(), 24, TextAnchor.MiddleCenter, "#debd95");

		SeumUI.unstashMatrix();
	}

    /// <summary>
    /// Pixel gaps between consecutive slider slots, 88 or 89 px, one added after each of the 11
    /// level slots.
    /// </summary>
    private static int[] sliderOffsets = new int[] {
            88, 89,
            88, 88,
            88, 89,
            88, 89,
            88, 88,
            88,
        };

    /// <summary>
    /// Returns 0 for nothing, 1 for a left press and 2 for a left drag inside the slot. Drawing and
    /// hint happen only on Repaint, and a handled mouse event is consumed so other controls in the
    /// same pass skip it.
    /// </summary>
    public static int buttonContinuous_slider_element_background(bool selected = false, float offsetX = 0, float offsetY = 0, string hint = "") {
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType type = Event.current.GetTypeForControl(controlID);
		int result = 0;
		
		if(type == EventType.Repaint) {
			bool hover = UnityUtils.moveRect(LevelSelectorPsd.slider_slot_area_rect, offsetX, offsetY).Contains(GameCursor.position);
			if(selected) {
				LevelSelectorPsd.draw_slider_selected(offsetX, offsetY, 1, 1, 1, 1);
			} else if(hover) {
				LevelSelectorPsd.draw_slider_hover(offsetX, offsetY, 1, 1, 1, 1);
			}

			if(hover && hint != "") {
				LevelSelectorPsd.draw_slider_hintLong(offsetX, offsetY, 1, 1, 1, 1);
				SeumUI.label(UnityUtils.moveRect(LevelSelectorPsd.slider_hintLong_rect, offsetX, offsetY), hint, 18, TextAnchor.MiddleCenter, "#debd95");
			}
		}
		
		if (type == EventType.MouseDown || type == EventType.MouseDrag) {
			if (Event.current.button == 0) {
				if(UnityUtils.moveRect(LevelSelectorPsd.slider_slot_area_rect, offsetX, offsetY).Contains(GameCursor.position)) {
					result = type == EventType.MouseDown ? 1 : 2;
					GUI.changed = true;
					Event.current.Use();
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Text of the number field in ZMyGUI; it is parsed only when Set is pressed.
	/// </summary>
	public string StringRange = "1";

	/// <summary>
	/// The three lines of the Helliku sign being shown, or null; hellikuLast detects changes so the
	/// reveal restarts.
	/// </summary>
	string[] helliku = null;
	string[] hellikuLast = null;
	float hellikuMessageTime = 0;

	/////////////////
	/// FROM MOD ////
	/////////////////

	public static bool season2;
	/// <summary>
	/// Static toggles kept across scene loads. ZMyGUI flips them and rebuilds their button labels
	/// each pass.
	/// </summary>
	public static bool season3;
	public static bool season4;
	public static bool season5;
	public static bool def;
	public static string stringBool;
	public static bool season6;
	public static bool season7;
	public static bool empty;
	public static bool TAS;
	public static bool ShowHide;
	public static string string1;
	public static string string2;
	public static string string3;
	public static string string4;
	public static string string5;
	public static string string6;
	public static string string7;
	/// <summary>
	/// Field initializers run when the component is created, so Accounts.current must be set by
	/// then. These beer counts for floors 0–8 are not recalculated later.
	/// </summary>
	private int fl = tauntsForZoneOriginal(1);
	private int fl2 = tauntsForZoneOriginal(2);
	private int fl3 = tauntsForZoneOriginal(3);
	private int fl4 = tauntsForZoneOriginal(4);
	private int fl5 = tauntsForZoneOriginal(5);
	private int fl6 = tauntsForZoneOriginal(6);
	private int fl7 = tauntsForZoneOriginal(7);
	private int fl8 = tauntsForZoneOriginal(8);
	private int fl9 = tauntsForZoneOriginal(0);
	private Vector3 scale;
	private float orginalWidth;
	private int menuLeftRect;
	private int menuWidthRect;
	private float orginalHeight;
	public int StringRangeInt;
	public static bool season8;
	public static string string8;
	/// <summary>
	/// Rich-text label prefixes for the beer counter panel; GUI.Label renders their colour tags.
	/// </summary>
	private static string tauntfloor = "<color=silver>Floor 1 - 9 : </color>";
	private static string taunt666 = "<color=red>Level 6:6:6 : </color>";
	private static string tauntselector = "<color=orange>Level selector : </color>";
	private static string tauntS = "<color=yellow>S1-S7 levels : </color>";
	private static string tauntH = "<color=green>H1-H8 levels : </color>";
	private static string tauntDLC = "<color=purple>DLC levels : </color>";
	private static string tauntSDLC = "<color=purple>S9-S11 levels : </color>";
	private bool sdlctaunt;
	private int floortaunt;
	private static string tauntX = "<color=cyan>X1-X11 levels : </color>";
	private static string tauntY = "<color=cyan>Y1-Y11 levels : </color>";
	private bool slevel;
	private bool hlevel;
	private bool Xlevel;
	private bool Ylevel;
	private bool hdlclevel;

	/// <summary>
	/// Scales immediate-mode GUI from a 1920×1080 layout to the screen; at 2560×1440 both scale
	/// factors are 1.333. All rectangles below are in that 1920×1080 space.
	/// </summary>
	void ZMyGUI() {
		// Each resolution checking
		orginalWidth = 1920; // originalTexture width
		orginalHeight = 1080; // originalTexture height
		menuLeftRect = 75;
		menuWidthRect = 300;

		scale.x = Screen.width / orginalWidth; // calculate hor scale
		scale.y = Screen.height / orginalHeight; // calculate vert scale
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale); // substitute matrix - only scale it now

		// The counter and toggles appear only in the MainMenu and LevelSelector scenes.
		if (SceneManager.GetActiveScene().name == "MainMenu" | SceneManager.GetActiveScene().name == "LevelSelector") {

			GUI.skin.label.alignment = TextAnchor.MiddleLeft;
			// Background of Beers Counting
			GUI.DrawTexture(new Rect(1350f, 120f, 190, 60), Resources.Load<Texture2D>("tabpsd/selected"));
			StringRange = GUI.TextField(new Rect(1370f, 138, 75, 25), this.StringRange, 5);
			if (GUI.Button(new Rect(1446f, 138, 75, 25), "Set")) {
				// A valid integer is written to SteamDownloadRequest.NumberStartS; anything else
				// replaces the field text with "ERROR". The floor's leaderboards reload in both
				// cases.
				if (int.TryParse(StringRange, out StringRangeInt)) {
					StringRangeInt = int.Parse(this.StringRange);
					SteamDownloadRequest.NumberStartS = StringRangeInt;
				}
				else {
					StringRange = "ERROR";
				}
				this.refreshScoresForZone(this.zone);
			}
			
			// The button label comes from stringBool, which the code below sets to "Hide" or
			// "Mods" each pass.
			if (SeumUI.button(new Rect(210f, -27f, 0, 0), LevelSelector.stringBool, ButtonType.Normal, 26))
			{
				LevelSelector.ShowHide = !LevelSelector.ShowHide;
			}
			if (LevelSelector.ShowHide)
			{
				LevelSelector.stringBool = "Hide";
				LevelSelector.ShowHide = true;
				GUI.skin.label.alignment = TextAnchor.MiddleLeft;
				GUI.contentColor = Color.white;
				// Beers Checker backgtound
				GUI.DrawTexture(new Rect(250f, 120f, 218f, 185), Resources.Load<Texture2D>("leveleditorpsd/start_menu_box"));
				// text
				GUI.Label(new Rect(305, 112f, 400f, 60f), "Beers Checker");
				// These labels read values that are set further down, so each shows the result of
				// the previous OnGUI pass.
				GUI.Label(new Rect(265, 133f, 400f, 60f), "• " + LevelSelector.tauntfloor + floortaunt + "/91 (+Bacons)");
				GUI.Label(new Rect(265, 148f, 400f, 60f), "• " + LevelSelector.tauntselector + Accounts.current.levels[118].tauntFound.ToString());
				GUI.Label(new Rect(265, 163f, 400f, 60f), "• " + LevelSelector.tauntS + slevel.ToString());
				GUI.Label(new Rect(265, 178f, 400f, 60f), "• " + LevelSelector.tauntH + hlevel.ToString() + " (Gifts)");
				GUI.Label(new Rect(265, 193f, 400f, 60f), "• " + LevelSelector.tauntX + Xlevel.ToString());
				GUI.Label(new Rect(265, 208f, 400f, 60f), "• " + LevelSelector.tauntY + Ylevel.ToString());
				GUI.Label(new Rect(265, 223f, 400f, 60f), "• " + LevelSelector.taunt666 + Accounts.current.levels[91].tauntFound.ToString());
				GUI.Label(new Rect(265, 238f, 400f, 60f), "• " + LevelSelector.tauntDLC + hdlclevel.ToString());
				GUI.Label(new Rect(265, 253f, 400f, 60f), "• " + LevelSelector.tauntSDLC + sdlctaunt.ToString());
				// sum

				sdlctaunt = Accounts.current.levels[167].tauntFound && Accounts.current.levels[143].tauntFound && Accounts.current.levels[111].tauntFound;
				// Adds the beer counts stored when the component was created.
				floortaunt = this.fl + this.fl2 + this.fl3 + this.fl4 + this.fl5 + this.fl6 + this.fl7 + this.fl8 + this.fl9;
				// The first seven entries of secretLevels.
				slevel = Accounts.current.levels[149].tauntFound && Accounts.current.levels[3].tauntFound && Accounts.current.levels[4].tauntFound && Accounts.current.levels[2].tauntFound && Accounts.current.levels[80].tauntFound && Accounts.current.levels[165].tauntFound && Accounts.current.levels[181].tauntFound;
				// The first seven entries of hellikuLevels; 127 is not included.
				hlevel = Accounts.current.levels[147].tauntFound && Accounts.current.levels[148].tauntFound && Accounts.current.levels[60].tauntFound && Accounts.current.levels[32].tauntFound && Accounts.current.levels[119].tauntFound && Accounts.current.levels[128].tauntFound && Accounts.current.levels[26].tauntFound;
				// All 11 levels of episode 0.
				Xlevel = Accounts.current.levels[19].tauntFound && Accounts.current.levels[179].tauntFound && Accounts.current.levels[17].tauntFound && Accounts.current.levels[15].tauntFound && Accounts.current.levels[18].tauntFound && Accounts.current.levels[16].tauntFound && Accounts.current.levels[13].tauntFound && Accounts.current.levels[14].tauntFound && Accounts.current.levels[56].tauntFound && Accounts.current.levels[178].tauntFound && Accounts.current.levels[177].tauntFound;
				// All 11 levels of episode 1.
				Ylevel = Accounts.current.levels[99].tauntFound && Accounts.current.levels[171].tauntFound && Accounts.current.levels[189].tauntFound && Accounts.current.levels[183].tauntFound && Accounts.current.levels[180].tauntFound && Accounts.current.levels[186].tauntFound && Accounts.current.levels[187].tauntFound && Accounts.current.levels[182].tauntFound && Accounts.current.levels[146].tauntFound && Accounts.current.levels[188].tauntFound && Accounts.current.levels[184].tauntFound;
				// 29 of the 33 DLC levels; 59, 194, 139 and 96 are not included.
				hdlclevel = Accounts.current.levels[88].tauntFound && Accounts.current.levels[45].tauntFound && Accounts.current.levels[92].tauntFound && Accounts.current.levels[166].tauntFound && Accounts.current.levels[84].tauntFound && Accounts.current.levels[134].tauntFound && Accounts.current.levels[28].tauntFound && Accounts.current.levels[168].tauntFound && Accounts.current.levels[86].tauntFound && Accounts.current.levels[89].tauntFound && Accounts.current.levels[82].tauntFound && Accounts.current.levels[123].tauntFound && Accounts.current.levels[87].tauntFound && Accounts.current.levels[193].tauntFound && Accounts.current.levels[85].tauntFound && Accounts.current.levels[190].tauntFound && Accounts.current.levels[175].tauntFound && Accounts.current.levels[109].tauntFound && Accounts.current.levels[191].tauntFound && Accounts.current.levels[40].tauntFound && Accounts.current.levels[157].tauntFound && Accounts.current.levels[83].tauntFound && Accounts.current.levels[81].tauntFound && Accounts.current.levels[161].tauntFound && Accounts.current.levels[101].tauntFound && Accounts.current.levels[70].tauntFound && Accounts.current.levels[196].tauntFound && Accounts.current.levels[195].tauntFound && Accounts.current.levels[34].tauntFound;

				// Only Season7
				if (GUI.Button(new Rect(this.menuLeftRect + this.menuWidthRect + 470, 30, 100, 30), LevelSelector.string7))
				{
					// Toggles season 7 and switches off TAS and every other season, then reloads
					// leaderboards for the new selection.
					LevelSelector.season7 = !LevelSelector.season7;
					LevelSelector.TAS = false;
					LevelSelector.season2 = false;
					LevelSelector.season4 = false;
					LevelSelector.season5 = false;
					LevelSelector.season3 = false;
					LevelSelector.season6 = false;
					LevelSelector.season8 = false;
					this.refreshScoresForZone(this.zone);

				}
				// Only Season8
				if (GUI.Button(new Rect(this.menuLeftRect + this.menuWidthRect + 580, 30, 100, 30), LevelSelector.string8))
				{
					// Same as the season 7 button but for season 8.
					LevelSelector.season8 = !LevelSelector.season8;
					LevelSelector.TAS = false;
					LevelSelector.season2 = false;
					LevelSelector.season4 = false;
					LevelSelector.season5 = false;
					LevelSelector.season3 = false;
					LevelSelector.season6 = false;
					LevelSelector.season7 = false;
					this.refreshScoresForZone(this.zone);
				}
			}
			else
			{
				LevelSelector.stringBool = "Mods";
				LevelSelector.ShowHide = false;
			}

			// Rebuilds each season's button label every pass, green when on and red when off.
			if (LevelSelector.season2) {
				LevelSelector.string2 = "Season2 <color=green>☑</color>";
				LevelSelector.season2 = true;
			}
			else {
				LevelSelector.string2 = "Season2 <color=red>☑</color>";
				LevelSelector.season2 = false;
			}

			if (LevelSelector.season3) {
				LevelSelector.string3 = "Season3 <color=green>☑</color>";
				LevelSelector.season3 = true;
			}
			else {
				LevelSelector.string3 = "Season3 <color=red>☑</color>";
				LevelSelector.season3 = false;
			}

			if (LevelSelector.season4) {
				LevelSelector.string4 = "Season4 <color=green>☑</color>";
				LevelSelector.season4 = true;
			}
			else {
				LevelSelector.string4 = "Season4 <color=red>☑</color>";
				LevelSelector.season4 = false;
			}

			if (LevelSelector.season5) {
				LevelSelector.string5 = "Season5 <color=green>☑</color>";
				LevelSelector.season5 = true;
			}
			else {
				LevelSelector.string5 = "Season5 <color=red>☑</color>";
				LevelSelector.season5 = false;
			}
			if (LevelSelector.season6) {
				LevelSelector.string6 = "Season6 <color=green>☑</color>";
				LevelSelector.season6 = true;
			}
			else {
				LevelSelector.string6 = "Season6 <color=red>☑</color>";
				LevelSelector.season6 = false;
			}
			if (LevelSelector.season7) {
				LevelSelector.string7 = "Season7 <color=green>☑</color>";
				LevelSelector.season7 = true;
			}
			else {
				LevelSelector.string7 = "Season7 <color=red>☑</color>";
				LevelSelector.season7 = false;
			}
			if (LevelSelector.season8) {
				LevelSelector.string8 = "Season8 <color=green>☑</color>";
				LevelSelector.season8 = true;
			}
			else {
				LevelSelector.string8 = "Season8 <color=red>☑</color>";
				LevelSelector.season8 = false;
			}
			// Season 8 is not part of this check. With TAS and seasons 2–7 off it is forced on, so
			// turning season 8 off in that state is undone in the same pass.
			if (LevelSelector.TAS == false && LevelSelector.season2 == false && LevelSelector.season3 == false && LevelSelector.season4 == false && LevelSelector.season5 == false && LevelSelector.season6 == false && LevelSelector.season7 == false) {
				LevelSelector.season8 = true; // Season8 is turned on by default, unlike mods
			}
			// Restores the GUI matrix saved before scaling so the drawing in OnGUI keeps its own
			// coordinates.
			GUI.matrix = svMat; // restore matrix
		}
	}
}
