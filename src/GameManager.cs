/*
 * Runs the per-level gameplay state machine on the player object. It queues state changes, applies
 * one per performLateUpdate call, and reacts to each new state by saving progress, resetting
 * timers, playing feedback or restarting the level. FixedUpdate starts the level clock on the
 * first button press after spawning, begins replay recording, sweeps the player capsule along the
 * step's movement to catch exits early, and routes CollisionRule pairs through handleCollisions,
 * which performLateUpdate also runs. Finishes and deaths go through finishLevel and killPlayer,
 * which fire at most once per session and queue FINISH_LEVEL or FAIL_LEVEL. Update drives the
 * cursor, audio muting, hand visibility, motor disabling outside play, periodic leaderboard
 * refreshes and the switch to outro scenes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class GameManager : MonoBehaviour
{
	/// <summary>
	/// States of the level loop. Player kills, finishes and player-object interactions are only
	/// processed in IN_GAME, and entering RESTART queues START_LEVEL_AIM for the next applied
	/// change.
	/// </summary>
	public enum GameplayState
	{
		EMPTY,
		IN_GAME,
		START_LEVEL_AIM,
		FAIL_LEVEL,
		FINISH_LEVEL,
		REPLAY,
		SPEEDRUN_DONE,
		FINISH_SPEEDRUN,
		RESTART
	}

	/// <summary>
	/// Static, so a value set before a scene load becomes the state the next GameManager wakes in.
	/// Awake consumes it and resets it to START_LEVEL_AIM, so later loads start normally unless it
	/// is set again.
	/// </summary>
	public static GameplayState wakeUpState = GameplayState.START_LEVEL_AIM;
	public GameplayState gameplayState = wakeUpState;
	/// <summary>
	/// Reused buffer for CapsuleCastNonAlloc in FixedUpdate, so the per-step exit sweep does not
	/// allocate. Hits beyond 1024 in one cast are not reported.
	/// </summary>
	private static RaycastHit[] sharedHits = new RaycastHit[1024];
	/// <summary>
	/// FixedUpdate does nothing past the controller's own fixed update until this is set. The level
	/// clock therefore waits for a button press made while captureLevelSpawnTime is true.
	/// </summary>
	public static bool firstInputReceived = false;
	private GameObject characterReference;
	public GameObject playerCameraReference;
	private CharacterMotor motor;
	/// <summary>
	/// Seconds until the next leaderboard refresh in Update. It starts negative, so the first
	/// Update with a valid level refreshes at once, and is then reset to 5.
	/// </summary>
	private float refereshCounter = -1f;
	private float levelSpawnTime;
	private float levelFinishTimestamp = -1f;
	/// <summary>
	/// FIFO of pending state changes. changeStateNextFrame adds to it and performLateUpdate removes
	/// one entry per call, so several queued states take effect over successive calls.
	/// </summary>
	private Queue<GameplayState> nextStateStack = new Queue<GameplayState>(512);
	private GameplayState previousState;
	/// <summary>
	/// Incremented each time the state leaves IN_GAME. lastKillSessionId and lastFinishSessionId
	/// are compared against it so that a kill or a finish is handled at most once per session.
	/// </summary>
	public int gameSessionId = 0;
	private int lastKillSessionId = -1;
	private int lastFinishSessionId = -1;
	/// <summary>
	/// One flag per PowerupType value, indexed by the enum's integer value. It is recreated on each
	/// entry into IN_GAME.
	/// </summary>
	private bool[] pickedUpPowerups;
	/// <summary>
	/// Seconds after levelFinishTimestamp before 2D sounds are muted; set in Start to the
	/// portal-enter clip length, so that clip can finish.
	/// </summary>
	private float timeToMuteSoundsOnFinish;
	/// <summary>
	/// Seconds after levelFinishTimestamp before voices are muted; set on FINISH_LEVEL from the
	/// remaining one-liner time.
	/// </summary>
	private float timeToMuteVoicesOnFinish;

	private enum GoToOutroSignal
	{
		NONE,
		OUTRO1,
		OUTRO2,
		DLC1_OUTRO
	};
	/// <summary>
	/// While this is not NONE, Update waits for the screen transition and then loads the matching
	/// outro scene, and FixedUpdate stops simulating.
	/// </summary>
	GoToOutroSignal goToOutroSignal = GoToOutroSignal.NONE;
	/// <summary>
	/// Fraction of a fixed step added to the level time, so a finish found by the sweep or by a
	/// predicted projectile impact is timed at the contact point rather than at the step boundary.
	/// </summary>
	private float levelFinishTimeOffset = 0f;
	/// <summary>
	/// Set on entry into IN_GAME. While it is true, button presses set firstInputReceived, and the
	/// next FixedUpdate allowed to run records the spawn time and clears it.
	/// </summary>
	public bool captureLevelSpawnTime;
	/// <summary>
	/// Bumped at the start of each handleCollisions pass. A bounced projectile stores it in skipId
	/// so its remaining pairs in the same pass are ignored.
	/// </summary>
	private ulong handleCollisionId = 1;

	/// <summary>
	/// Score in milliseconds of the latest finish of a level started from the level editor.
	/// </summary>
	public static int LEVEL_EDITOR_TESTING_SCORE = 0;

	/// <summary>
	/// Consumes wakeUpState, caches the motor and requests the leaderboard for the current mode. It
	/// checks endless, then speedrun, then workshop, then falls back to the regular level with its
	/// mutator, in the same order as the periodic refresh in Update.
	/// </summary>
	void Awake()
	{
		gameplayState = wakeUpState;
		wakeUpState = GameplayState.START_LEVEL_AIM;

		characterReference = gameObject;
		motor = characterReference.GetComponent<CharacterMotor>();
		if (Game.isEndless())
		{
			LeaderboardsBackend.refreshEndless(this);
		}
		else if (Game.isSpeedrun())
		{
			Speedrun.refreshCurrentLeaderboards(this);
		}
		else if (Game.startedFrom == StartedFrom.WORKSHOP)
		{
			LeaderboardsBackend.refreshWorkshopLevel(Game.ugcLevelId, Game.ugcLevelRev, this);
		}
		else
		{
			LeaderboardsBackend.refreshLevel(Game.currentLevel, LevelSelector.currentLevelMutator, this);
		}
		// Allocated here as well as on IN_GAME entry, so pickedUpPowerup can be read before play
		// starts.
		pickedUpPowerups = new bool[Enum.GetValues(typeof(PowerupType)).Length];

	}

	// Use this for initialization
	void Start()
	{
		// Sounds stay audible after a finish for as long as the portal-enter clip plays.
		timeToMuteSoundsOnFinish = AudioManager.sounds2D.portalEnter.clip.length;

		// Applies the initial state. previousState still holds its default EMPTY here, so no play
		// time is counted, and a START_LEVEL_AIM wake state restarts the level.
		gameplayStateChanged();

		if (!AudioManager.isPlayingGameSoundtrack())
		{
			AudioManager.playGameSoundtrack();
		}
	}

	// Update is called once per frame
	void Update()
	{
		// Any button on player 0 arms the level clock, but only while a spawn time is waiting to
		// be captured.
		if (captureLevelSpawnTime && Rewired.ReInput.players.GetPlayer(0).GetAnyButton())
			firstInputReceived = true;

		// While an outro is pending, the rest of Update is skipped. After SimpleTransition
		// finishes, music, looped sounds and voices are stopped and the outro scene is loaded.
		// Clearing the signal afterwards makes the load happen once.
		if (goToOutroSignal != GoToOutroSignal.NONE)
		{
			if (!SimpleTransition.inProgress())
			{
				AudioManager.stopPlayingSoundtrack();
				AudioManager.stopLooped2DSounds();
				OneLiners.stopSpeaking();
				if (goToOutroSignal == GoToOutroSignal.OUTRO1)
				{
					Strip.returnTo = 1;
					UnityEngine.SceneManagement.SceneManager.LoadScene("StripOutro1");
				}
				else if (goToOutroSignal == GoToOutroSignal.OUTRO2)
				{
					Strip.returnTo = 1;
					UnityEngine.SceneManagement.SceneManager.LoadScene("StripOutro2");
				}
				if (goToOutroSignal == GoToOutroSignal.DLC1_OUTRO)
				{
					UnityEngine.SceneManagement.SceneManager.LoadScene("DLC1Outro");
				}
				goToOutroSignal = GoToOutroSignal.NONE;
			}
			return;
		}

		// The cursor shows on the finish, fail, replay and speedrun-done screens, or whenever the
		// debug HUD or the menu needs the mouse.
		GameCursor.show = (gameplayState == GameplayState.FINISH_LEVEL || gameplayState == GameplayState.FAIL_LEVEL || gameplayState == GameplayState.REPLAY || gameplayState == GameplayState.SPEEDRUN_DONE || DebugHud.isCapturingMouse() || Hud.showMenu);

		AudioManager.optionsDimAll = Hud.showMenu;

		// remains counts seconds since the finish. For example, with a 1.2 s portal clip and
		// voices timed at 0.9 s, voices mute once remains passes 0.9 and sounds once it passes
		// 1.2. REPLAY reuses the timestamp of the last finish.
		if (gameplayState == GameplayState.FINISH_LEVEL || gameplayState == GameplayState.REPLAY)
		{
			float remains = Time.time - levelFinishTimestamp;
			if (remains > timeToMuteSoundsOnFinish)
				AudioManager.muteSounds = true;
			if (remains > timeToMuteVoicesOnFinish)
				AudioManager.muteVoices = true;
		}

		LeaderboardsBackend.updateGeneric();

		// Hand based on input might not be visible during Game.restartTimestamp
		bool showHandAfterRestart = (gameplayState == GameplayState.IN_GAME || gameplayState == GameplayState.REPLAY || gameplayState == GameplayState.FINISH_LEVEL);
		// In replay state with no replay loaded, the hand stays hidden.
		if (gameplayState == GameplayState.REPLAY && Replay.replay == null)
			showHandAfterRestart = false;
		characterReference.GetComponent<FPSInputController>().showHand(showHandAfterRestart);

		// In endless mode the crusher runs only while the state is IN_GAME.
		if (gameplayState == GameplayState.IN_GAME)
		{
			if (Game.isEndless())
			{
				Crusher.isPlayerRunning = true;
			}
		}
		else
		{
			// disabling in the gamestate machine for safety
			motor.enabled = false;
			// velocity clear shouldn't be here, could be required for custom camera control without motor
			if (!Hud.showMenu)
			{
				motor.movement.velocity = Vector3.zero;
				motor.movement.frameVelocity = Vector3.zero;
			}
			if (Game.isEndless())
			{
				Crusher.isPlayerRunning = false;
			}
		}

		// Countdown refresh that runs every 5 seconds. It is skipped while Game.currentLevel is
		// -1, and the counter then keeps going further below zero.
		refereshCounter -= Time.deltaTime;
		if (refereshCounter < 0 && Game.currentLevel != -1)
		{
			if (Game.isEndless())
			{
				LeaderboardsBackend.refreshEndless(this);
			}
			else if (Game.isSpeedrun())
			{
				Speedrun.refreshCurrentLeaderboards(this);
			}
			else if (Game.startedFrom == StartedFrom.WORKSHOP)
			{
				LeaderboardsBackend.refreshWorkshopLevel(Game.ugcLevelId, Game.ugcLevelRev, this);
			}
			else
			{
				LeaderboardsBackend.refreshLevel(Game.currentLevel, LevelSelector.currentLevelMutator, this);
			}
			refereshCounter = 5.0f;
		}
	}

	// Is executed before level is destroyed/scene unloaded
	void OnDestroy()
	{
		// Stops the options dimming from carrying over after this object is destroyed.
		AudioManager.optionsDimAll = false;
	}

	// this should be moved, but is required everywhere (e.g. cosnider prediction)
	// we should keep it in terms of game time, but is used for simulation for now
	//   so also frame based updates are needed
	public float calculateCurrentLevelTime()
	{
		// Fixed-step time since the clock started, plus the sub-step finish offset. For example,
		// spawn 10.00, fixedTime 22.50 and offset 0.008 give 12.508 s, which finishLevel truncates
		// to a score of 12508.
		return Time.fixedTime - levelSpawnTime + levelFinishTimeOffset;
	}

	public float calculateCurrentSpeedrunTime()
	{
		// Total speedrun time: the stored overall time of earlier levels plus the running time of
		// this one.
		return Speedrun.progress.overallTime + calculateCurrentLevelTime();
	}

	public bool pickedUpPowerup(PowerupType powerup)
	{
		// True if that power-up was picked up, by the player or a projectile, since the last entry
		// into IN_GAME.
		return pickedUpPowerups[(int)powerup];
	}

	/// <summary>
	/// Reacts to a state that was just applied. performLateUpdate calls it after each dequeue and
	/// Start calls it once. previousState holds the state that was left, and several blocks below
	/// can run for the same change.
	/// </summary>
	void gameplayStateChanged()
	{
		// Leaving IN_GAME into a restart, finish or fail adds the level time to total play time as
		// whole seconds (12.9 s adds 12). Any exit from IN_GAME starts a new session, which
		// re-arms the kill and finish guards, and resets the spawn time.
		if (previousState == GameplayState.IN_GAME)
		{
			if (gameplayState == GameplayState.START_LEVEL_AIM || gameplayState == GameplayState.FINISH_LEVEL || gameplayState == GameplayState.FAIL_LEVEL)
			{
				float currentLevelTime = calculateCurrentLevelTime();
				Accounts.current.playTime += (ulong)currentLevelTime;
				// Checked against the cumulative play time after each added level.
				if (Accounts.current.playTime > 237600ul)
				{
					SeumSteam.saveAchievement("Playtime66h");
				}
				if (currentLevelTime > 360f)
				{
					SeumSteam.saveAchievement("Play6min");
				}

			}
			gameSessionId++;
			levelSpawnTime = Time.fixedTime;
		}

		// Before restarting, the last played level is recorded for normal modes only, and account
		// and leaderboard data are flushed. The restart uses no delay.
		if (gameplayState == GameplayState.START_LEVEL_AIM)
		{
			if (!Game.isSpeedrun() && !Game.isEndless())
			{
				Accounts.current.lastLevel = Game.currentLevel;
			}

			Accounts.flushGameData();
			LeaderboardsBackend.flushData();

			Game.restartLevel(0.0f);
		}

		if (gameplayState == GameplayState.SPEEDRUN_DONE)
		{
			Accounts.flushGameData();
			LeaderboardsBackend.flushData();
		}

		// On a finish the cursor snaps, data is saved, and the all-ubers-and-beers achievement is
		// checked.
		if (gameplayState == GameplayState.FINISH_LEVEL)
		{
			Hud.snapCursorSignal = true;
			Accounts.flushGameData();
			LeaderboardsBackend.flushData();

			if (LevelSelector.allUbersWonAndBeersCollected())
			{
				SeumSteam.saveAchievement("HundredPercent");
			}
		}

		// Entering play arms the clock and makes it wait for new input, plays the start sound,
		// resets the power-up flags, and empties the collision pair list so contacts gathered
		// before play are not processed.
		if (gameplayState == GameplayState.IN_GAME)
		{
			captureLevelSpawnTime = true;
			firstInputReceived = false;
			AudioManager.playClean2DSound(AudioManager.sounds2D.start);
			pickedUpPowerups = new bool[Enum.GetValues(typeof(PowerupType)).Length];
			CollisionRule.pairCount = 0;
		}

		if (gameplayState == GameplayState.FAIL_LEVEL)
		{
			Hud.snapCursorSignal = true;

			// For workshop and default starts, lastScore -1 marks the attempt as failed. A death
			// is counted and saved.
			if (Game.startedFrom == StartedFrom.WORKSHOP || Game.startedFrom == StartedFrom.DEFAULT)
			{
				Game.getCurrentLevelData().lastScore = -1;
				SeumStats.increaseDeaths();
				Accounts.flushGameData();
				LeaderboardsBackend.flushData();
			}

			Hud.deathTimer = 0.0f;

			// Blood is spawned one unit above the player's position, the screen shakes, and the
			// no-gravity loop is stopped.
			Vector3 fake_explosion_position = characterReference.transform.position;
			fake_explosion_position.y += 1;
			BloodSplatter.create(fake_explosion_position);

			characterReference.GetComponent<FPSInputController>().shakeScreen(4.0f, 1.0f);
			OneLiners.died();
			AudioManager.stopLooping2DSound(AudioManager.sounds2D.noGravity);

			// In endless mode the death submits the distance score. The Endless66 achievement
			// reads the death count stored at index 199 of the account's levels.
			if (Game.isEndless())
			{
				updateEndlessScore();
				if (Accounts.current.levels[199].timesDied >= 66)
				{
					SeumSteam.saveAchievement("Endless66");
				}
			}
		}

		if (gameplayState == GameplayState.FINISH_LEVEL)
		{
			// Voices stay audible until the current one-liner ends, plus 0.2 s.
			timeToMuteVoicesOnFinish = OneLiners.timeLeftToSpeakOut() + 0.2f;
		}

		if (Hud.showMenu)
			AudioManager.stopLooping2DSound(AudioManager.sounds2D.noGravity);

		if (gameplayState == GameplayState.RESTART)
		{
			// A restart is not applied inline. It queues START_LEVEL_AIM, which performLateUpdate
			// applies on a later call.
			changeStateNextFrame(GameplayState.START_LEVEL_AIM);
		}
	}

	public void updateEndlessScore()
	{
		// The score is the player's z position truncated to an int. For example, z = 666.9 gives
		// 666, which meets the Run666m threshold, and the score is submitted under the player's
		// name.
		int score = (int)characterReference.transform.position.z;
		if (score >= 666)
		{
			SeumSteam.saveAchievement("Run666m");
		}
		LeaderboardsBackend.submitEndlessScore(Accounts.getPlayerName(), score, this);

	}

	/// <summary>
	/// The controller's fixed update runs on every step. The remaining work waits for the first
	/// input and is paused while an outro is pending.
	/// </summary>
	void FixedUpdate()
	{
		FPSInputController controller = characterReference.GetComponent<FPSInputController>();
		CharacterMotor motor = characterReference.GetComponent<CharacterMotor>();

		controller.performFixedUpdate();

		if (!firstInputReceived)
			return;

		if (goToOutroSignal != GoToOutroSignal.NONE)
			return;

		// First allowed step after a spawn: the clock starts now, the finish offset is cleared,
		// and outside endless mode replay recording starts with the time elapsed since
		// Game.restartTimestamp.
		if (captureLevelSpawnTime)
		{
			levelSpawnTime = Time.fixedTime;
			levelFinishTimeOffset = 0f;

			if (!Game.isEndless())
			{
				Replay.startRecording(levelSpawnTime - Game.restartTimestamp);
			}
			captureLevelSpawnTime = false;
		}

		if (gameplayState == GameplayState.IN_GAME)
		{
			characterReference.GetComponent<FPSInputController>().recordPosition();
		}

		// Pairs are handled here and again in performLateUpdate, during play, replay and the
		// finish screen.
		if ((gameplayState == GameplayState.IN_GAME || gameplayState == GameplayState.REPLAY || gameplayState == GameplayState.FINISH_LEVEL))
		{
			handleCollisions();
		}

		// Sweeps for exits this step, unless a FAIL_LEVEL is at the head of the queue, so a death
		// already queued is not followed by a finish.
		if (gameplayState == GameplayState.IN_GAME && (nextStateStack.Count == 0 || nextStateStack.Peek() != GameplayState.FAIL_LEVEL))
		{
			// The capsule spans half the controller height plus skin width above and below the
			// player position, with radius plus skin width. It is cast along this step's
			// displacement.
			Vector3 displacement = motor.movement.velocity * Time.fixedDeltaTime;
			Vector3 direction = displacement.normalized;
			float distance = displacement.magnitude;
			Vector3 playerPos = characterReference.transform.position;
			CharacterController characterController = characterReference.GetComponent<CharacterController>();

			Vector3 vertOffset = (Vector3.up * (characterController.height * 0.5f + characterController.skinWidth));
			Vector3 p0 = playerPos - vertOffset;
			Vector3 p1 = playerPos + vertOffset;

			int hitCount = Physics.CapsuleCastNonAlloc(p0, p1, characterController.radius + characterController.skinWidth, direction, sharedHits, distance);
			for (int i = 0; i < hitCount; ++i)
			{
				RaycastHit hit = sharedHits[i];
				GameObject hitObject = hit.collider.gameObject;
				// Exits belonging to a HellikuGate are left to the collision path, which sends the
				// player to another level instead of scoring.
				if (hitObject && !hitObject.GetComponentInParent<HellikuGate>())
				{
					CollisionRule collisionRule = hit.collider.gameObject.GetComponent<CollisionRule>();
					if (collisionRule != null)
					{
						if (collisionRule.isExit)
						{
							// The offset is the hit's share of the step. For example, a 0.5
							// displacement with a hit at 0.2 and a 0.02 s step adds 0.008 s.
							levelFinishTimeOffset = hit.distance / distance * Time.fixedDeltaTime;
							finishLevel(hitObject);
						}
					}
				}
			}

			// A flying teleport projectile whose predicted gate impact (impactTime >= 0) is a
			// non-Helliku exit finishes the level now, with the predicted impact time as the
			// offset.
			if (controller.activeTeleportProjectile != null)
			{
				Projectile.GateImpact impact = controller.activeTeleportProjectile.futureGateImpactDeltaTime();
				if (impact.impactTime >= 0 && impact.gate != null && !impact.gate.GetComponentInParent<HellikuGate>())
				{
					CollisionRule exit = impact.gate.gameObject.GetComponent<CollisionRule>();
					if (exit != null && exit.isExit)
					{
						levelFinishTimeOffset = impact.impactTime;
						finishLevel(impact.gate);
					}
				}
			}
		}
	}

	// State changes should never really go in the same frame because of how would animation be predicted
	//   first one needs to exit
	public void changeStateNextFrame(GameplayState newState)
	{
		// Only the head of the queue is compared. Enqueuing FAIL_LEVEL when the queue is
		// [FAIL_LEVEL] does nothing, but when it is [FAIL_LEVEL, FINISH_LEVEL] a second FAIL_LEVEL
		// is added.
		if (nextStateStack.Count == 0 || nextStateStack.Peek() != newState)
		{
			nextStateStack.Enqueue(newState);
		}
	}

	// MonoBehaviour.LateUpdate is not being called by Unity when all MonoBehaviours go to the same place
	// so we do the final update on our own
	public void performLateUpdate()
	{
		// we can execute our stuff after ticking the character controller
		if (gameplayState == GameplayState.IN_GAME || gameplayState == GameplayState.REPLAY || gameplayState == GameplayState.FINISH_LEVEL)
		{
			handleCollisions();
		}

		// At most one queued state is applied per call, after this call's collisions are handled.
		if (nextStateStack.Count > 0)
		{
			previousState = gameplayState;
			gameplayState = nextStateStack.Dequeue();
			gameplayStateChanged();
		}

		// Reports are collected only for the states whose collisions are processed, so pairs do
		// not pile up in other states.
		if (gameplayState == GameplayState.IN_GAME || gameplayState == GameplayState.FINISH_LEVEL || gameplayState == GameplayState.REPLAY)
		{
			CollisionRule.collectReports = true;
		}
		else
		{
			CollisionRule.collectReports = false;
		}
	}

	// Collision

	static GameObject pairHas<T>(CollisionRule.Pair pair) where T : UnityEngine.Component
	{
		if (!pair.first || !pair.second)
			return null;
		if (pair.first.GetComponent<T>())
			return pair.first;
		if (pair.second.GetComponent<T>())
			return pair.second;
		return null;
	}

	/// <summary>
	/// Returns the side that is not the reference. If both sides are the same object, it returns
	/// the second.
	/// </summary>
	static GameObject pairOther(CollisionRule.Pair pair, GameObject reference)
	{
		if (pair.first != reference)
			return pair.first;
		return pair.second;
	}

	/// <summary>
	/// The stored normal is negated when the reference is the first side, so callers get it
	/// relative to their own object.
	/// </summary>
	static Vector3 pairNormal(CollisionRule.Pair pair, GameObject reference)
	{
		if (pair.first != reference)
			return pair.normal;
		return -pair.normal;
	}

	/// <summary>
	/// Rotates the velocity into a frame where the normal is up, flips the vertical part, rotates
	/// back, and adds a push along the normal. For example, normal up, velocity (3,-5,0) and
	/// strength 2 give (3,5,0) + (0,2,0) = (3,7,0).
	/// </summary>
	static Vector3 calculateReflectedBounceVelocity(Vector3 inputVelocity, Vector3 normal, float strength)
	{
		// 1) get rotation to the arbitrary normal
		Quaternion rotationFromWSToLS = Quaternion.FromToRotation(Vector3.up, normal);
		// 2) transform velocity to local space
		Vector3 inVelocityLS = Quaternion.Inverse(rotationFromWSToLS) * inputVelocity;
		// 3) perform reflection trick in the local frame
		Vector3 outVelocityLS = new Vector3(inVelocityLS.x, -inVelocityLS.y, inVelocityLS.z);
		// 4) transform back into world space
		return (rotationFromWSToLS * outVelocityLS) + (normal * strength);
	}

	/// <summary>
	/// Acts only in IN_GAME and at most once per session. It cancels the roar power, ORs a
	/// cause-of-death bit into the account, ends the replay outside endless and speedrun modes,
	/// saves the speedrun time, and queues FAIL_LEVEL.
	/// </summary>
	public void killPlayer(GameObject other = null, bool squash = false)
	{
		if (gameplayState != GameplayState.IN_GAME)
			return;
		if (gameSessionId == lastKillSessionId)
			return;
		lastKillSessionId = gameSessionId;
		characterReference.GetComponent<FPSInputController>().roarPower(RoarEvent.DEACTIVATE);
		characterReference.GetComponent<CharacterMotor>().roarVector = Vector3.zero;
		if (squash)
		{
			Accounts.current.killedBy |= Accounts.KILLED_BY_SQUASH;
		}
		else if (other != null)
		{
			// The first parent component that matches decides the cause. Without a match, a first
			// shared material named SpikesStatic counts as spikes and anything else as lava. A
			// null other with no squash records no cause.
			if (other.GetComponentInParent<Saw>() != null)
			{
				Accounts.current.killedBy |= Accounts.KILLED_BY_SAW;
			}
			else if (other.GetComponentInParent<AxeAnimation>() != null)
			{
				Accounts.current.killedBy |= Accounts.KILLED_BY_AXE;
			}
			else if (other.GetComponentInParent<SpikesAnimated>() != null)
			{
				Accounts.current.killedBy |= Accounts.KILLED_BY_MOVING_SPIKES;
			}
			else if (other.GetComponentInParent<Dart>() != null)
			{
				Accounts.current.killedBy |= Accounts.KILLED_BY_DART;
			}
			else if (other.GetComponentInParent<Projectile>() != null)
			{
				Accounts.current.killedBy |= Accounts.KILLED_BY_OWN_FIREBALL;
			}
			else if (other.GetComponentInParent<Mine>() != null)
			{
				Accounts.current.killedBy |= Accounts.KILLED_BY_MINE;
			}
			else
			{
				Renderer renderer = other.GetComponentInParent<MeshRenderer>();
				if (renderer != null && renderer.sharedMaterials[0].name == "SpikesStatic")
				{
					Accounts.current.killedBy |= Accounts.KILLED_BY_SPIKES;
				}
				else
				{
					Accounts.current.killedBy |= Accounts.KILLED_BY_LAVA;
				}
			}
		}
		// The achievement requires every cause bit to have been collected at least once.
		if (Accounts.current.killedBy == Accounts.KILLED_BY_ALL)
		{
			SeumSteam.saveAchievement("DieDifferently");
		}

		if (!Game.isEndless() && !Game.isSpeedrun())
		{
			Replay.endRecording();
		}


		if (Game.isSpeedrun())
			Speedrun.progress.overallTime = calculateCurrentSpeedrunTime();
		changeStateNextFrame(GameplayState.FAIL_LEVEL);
	}

	public static bool speedrunBeerNotPickedUp()
	{
		// The beer object is looked up under both capitalisations. Collecting it deactivates it,
		// so an active object means the beer is still in the level.
		GameObject taunt = GameObject.Find("Taunt");

		if (!taunt) taunt = GameObject.Find("taunt");
		return taunt != null && taunt.activeInHierarchy;
	}

	void finishLevelSpeedrun()
	{
		// The overall time is stored before branching, so both outcomes carry this level's time.
		Speedrun.progress.overallTime = calculateCurrentSpeedrunTime();
		// Finishing without a required beer restarts the level. The announcement and sound play
		// only on the first such finish, and the flag lets a later beer pickup in handleCollisions
		// call this method again to complete the level.
		if (Speedrun.settings.beersRequired && speedrunBeerNotPickedUp())
		{
			if (!Speedrun.progress.finishedWithoutBeer)
			{
				Hud.portalReachedTimer = 0.0f;
				AudioManager.play2DSound(AudioManager.sounds2D.taskCompleted);
			}
			Speedrun.progress.finishedWithoutBeer = true;
			changeStateNextFrame(GameplayState.START_LEVEL_AIM);
		}
		else
		{
			// Returns the next level id, or -1 when the run is complete. On -1 the speedrun
			// achievements are saved and SPEEDRUN_DONE is queued.
			int levelId = Speedrun.processLevelComplete(this);
			if (levelId != -1)
			{
				changeStateNextFrame(GameplayState.FINISH_SPEEDRUN);
				Speedrun.progress.finishedWithoutBeer = false;
				Game.startLevel(levelId);
			}
			else
			{
				SeumSteam.saveAchievement("Speedrun");
				if (Speedrun.settings.fullGame && Speedrun.settings.hardcore)
				{
					SeumSteam.saveAchievement("HardcoreSpeedrunner");
				}
				changeStateNextFrame(GameplayState.SPEEDRUN_DONE);
			}
		}
	}

	public static void ritualPerformed()
	{
		// Sets bit 1 of tauntExtended on the current level, announces the ritual, plays the voice
		// line and saves the achievement. AllHeliku is checked afterwards.
		Game.getCurrentLevelData().tauntExtended |= 1;
		Hud.postAnnouncement(Strings.UI.ritualPerformed + "!");
		OneLiners.ritualPerformed();
		SeumSteam.saveAchievement("HelikuFinished");
		if (LevelSelector.allHellikuRitualsPerformed())
		{
			SeumSteam.saveAchievement("AllHeliku");
		}
	}

	/// <summary>
	/// Editor test runs only store the score and queue the finish. Nothing is saved or submitted.
	/// </summary>
	void finishEditorLevel(GameObject gate, float levelTime, int score)
	{
		LEVEL_EDITOR_TESTING_SCORE = score;
		changeStateNextFrame(GameplayState.FINISH_LEVEL);
	}

	void finishWorkshopLevel(GameObject gate, float levelTime, int score)
	{
		LevelMetadata.Record metadata = LevelMetadata.levels[Game.currentLevel];
		LevelData levelData = Game.getCurrentLevelData();

		levelData.finished = true;
		// The best score is the minimum, with -1 meaning none yet. For example, a stored 12500 and
		// a new 11800 give 11800.
		levelData.score = levelData.score == -1 ? score : Mathf.Min(score, levelData.score);
		levelData.lastScore = score;

		SeumStats.increaseFinish();
		SeumSteam.increaseStat("Finishes", 1);

		LeaderboardCollection leaderboardCollection = LeaderboardsBackend.leaderboardForWorkshopLevel();

		Leaderboard leaderboard = leaderboardCollection.leaderboards[0];
		if (leaderboard.count > 0)
		{
			Hud.firstPlaceTime = leaderboard.scores[0].time;
		}

		// finishedPlace is the player's existing entry among the top 10. predictiveFinishedPlace
		// is the first top-10 entry slower than this run, meaning the place this run would take.
		int finishedPlace = int.MaxValue;
		for (int i = 0; i < Mathf.Min(leaderboard.count, 10); ++i)
		{
			if (LeaderboardsBackend.isScoreCurrentUser(leaderboard.scores[i]))
			{
				finishedPlace = i;
				break;
			}
		}

		int predictiveFinishedPlace = int.MaxValue;
		for (int i = 0; i < Mathf.Min(leaderboard.count, 10); ++i)
		{
			if (leaderboard.scores[i].time > levelData.lastScore)
			{
				predictiveFinishedPlace = i;
				break;
			}
		}

		Hud.finishedPlacePrediction = -1;
		// A prediction is shown only if the run beats the player's existing place. Places 0 to 2
		// map to themselves, 4 means already in the top 10, and 3 means a new top-10 entry. For
		// example, existing place 6 and predicted place 4 give 4.
		if (predictiveFinishedPlace < 10 && predictiveFinishedPlace < finishedPlace)
		{
			if (predictiveFinishedPlace == 0)
			{
				Hud.finishedPlacePrediction = 0;
			}
			else if (predictiveFinishedPlace == 1)
			{
				Hud.finishedPlacePrediction = 1;
			}
			else if (predictiveFinishedPlace == 2)
			{
				Hud.finishedPlacePrediction = 2;
			}
			else if (finishedPlace < 10)
			{
				Hud.finishedPlacePrediction = 4;
			}
			else
			{
				Hud.finishedPlacePrediction = 3;
			}
		}

		if (finishedPlace < 10 ||
			predictiveFinishedPlace < 10)
		{
			SeumSteam.saveAchievement("Top10");
		}

		int newSkullTier = -1;
		// The skull tier is 2 at or under uberTime and 1 at or under normalTime. An uber run with
		// no place prediction shows 5.
		if (score <= metadata.uberTime)
		{
			newSkullTier = 2;
			if (Hud.finishedPlacePrediction == -1)
			{
				Hud.finishedPlacePrediction = 5;
			}
		}
		else if (score <= metadata.normalTime)
		{
			newSkullTier = 1;
		}
		OneLiners.levelFinished(newSkullTier > levelData.skullWonTier, Hud.finishedPlacePrediction);
		LeaderboardsBackend.submitWorkshopLevelScore(Game.ugcLevelId, Game.ugcLevelRev, Accounts.getPlayerName(), score, this, Replay.replaySummary(Replay.replay), Replay.packageReplay());

		// Only an improvement on the stored tier animates and plays the skull sound, and the tier
		// is stored before the sound is picked.
		if (newSkullTier > levelData.skullWonTier)
		{
			Hud.startSkullWonAnimation(levelData.skullWonTier, newSkullTier, levelData.skullWonTier == -1);
			levelData.skullWonTier = newSkullTier;
			if (levelData.skullWonTier == 1)
			{
				AudioManager.play2DSound(AudioManager.sounds2D.skullWonWeaker);
			}
			else if (levelData.skullWonTier >= 2)
			{
				AudioManager.play2DSound(AudioManager.sounds2D.skullWon);
			}
		}
		if (levelData.skullWonTier == -1)
		{
			OneLiners.levelFinishedWithoutSkull();
		}
		changeStateNextFrame(GameplayState.FINISH_LEVEL);

	}

	void finishRegularLevel(GameObject gate, float levelTime, int score)
	{
		// The time is truncated to tenths, so 6.67 s becomes 66.7, then 66, then 6.6.
		if ((float)(Math.Truncate(10 * levelTime) / 10) == 6.6f)
		{
			SeumSteam.saveAchievement("DevilsTime");
		}

		FPSInputController controller = characterReference.GetComponent<FPSInputController>();

		LevelMetadata.Record metadata = LevelMetadata.levels[Game.currentLevel];
		LevelData levelData = Game.getCurrentLevelData();

		// A Helliku gate sends the player to another level and returns before any scoring, so no
		// FINISH_LEVEL is queued. Levels listed in hellikuLinkedLevels go to the entry at the same
		// index in hellikuLevels, and others go to the gate's own target.
		HellikuGate hellikuGate = gate.GetComponentInParent<HellikuGate>();
		if (hellikuGate != null)
		{
			int targetRitual = Array.IndexOf(LevelSelector.hellikuLinkedLevels, Game.currentLevel);
			if (targetRitual != -1)
			{
				Game.startLevel(LevelSelector.hellikuLevels[targetRitual]);
			}
			else
			{
				Game.startLevel(hellikuGate.targetLevel);
			}
			return;
		}

		// Each level's ritual needs a score within normalTime plus a level-specific condition. For
		// level 27 the swim share must exceed 0.2 (3 s of 12 s gives 0.25) and the ritual must not
		// already be done.
		if (Game.currentLevel == 27)
		{
			if (characterReference.GetComponent<FPSInputController>().swimTime / levelTime > 0.2f &&
				(levelData.tauntExtended & 1) != 1 &&
				score <= metadata.normalTime)
			{
				ritualPerformed();
			}
		}
		else if (Game.currentLevel == 129)
		{
			if (characterReference.GetComponent<FPSInputController>().ballerinaHellikuScore >= 6 &&
				score <= metadata.normalTime)
			{
				ritualPerformed();
			}
		}
		else if (Game.currentLevel == 47)
		{
			if (GhostPlatform.hellikuGhostPlatformsActivated == 0 &&
				score <= metadata.normalTime)
			{
				ritualPerformed();
			}
		}
		else if (Game.currentLevel == 53)
		{
			if (FPSInputController.hellikuInputMovement < 1.0f &&
				score <= metadata.normalTime)
			{
				ritualPerformed();
			}
		}
		else if (Game.currentLevel == 63)
		{
			if (FPSInputController.hellikuMetalSigns >= 510 &&
				score <= metadata.normalTime)
			{
				ritualPerformed();
			}
		}
		else if (Game.currentLevel == 142)
		{
			if (characterReference.GetComponent<FPSInputController>().hellikuBackwards &&
				score <= metadata.normalTime)
			{
				ritualPerformed();
			}
		}

		// Outros are checked before finished is set true below, so they trigger only on the first
		// finish of these levels.
		if (Game.currentLevel == 136 && !levelData.finished)
		{
			goToOutroSignal = GoToOutroSignal.OUTRO1;
			SimpleTransition.startOutro(Color.white);

		}
		if (Game.currentLevel == 137 && !levelData.finished)
		{
			goToOutroSignal = GoToOutroSignal.OUTRO2;
			SimpleTransition.startOutro(Color.black);

		}
		if (Game.currentLevel == 81 && !levelData.finished)
		{
			goToOutroSignal = GoToOutroSignal.DLC1_OUTRO;
			SimpleTransition.startOutro(Color.black);
		}

		levelData.finished = true;
		levelData.score = levelData.score == -1 ? score : Mathf.Min(score, levelData.score);
		levelData.lastScore = score;

		SeumStats.increaseFinish();
		SeumSteam.increaseStat("Finishes", 1);

		LeaderboardCollection leaderboardCollection = LeaderboardsBackend.leaderboardForLevel(Game.currentLevel, LevelSelector.currentLevelMutator);

		Leaderboard leaderboard = leaderboardCollection.leaderboards[0];

		Leaderboard friendsLeaderboard = leaderboardCollection.leaderboards[(int)LeaderboardType.FRIENDS];
		// BeatFriend is saved if any friend's entry, other than the player's own, is slower than
		// this run.
		for (int i = 0; i < friendsLeaderboard.count; ++i)
		{
			if (!LeaderboardsBackend.isScoreCurrentUser(friendsLeaderboard.scores[i]) &&
				levelData.lastScore < friendsLeaderboard.scores[i].time)
			{
				SeumSteam.saveAchievement("BeatFriend");
				break;
			}
		}

		if (leaderboard.count > 0)
		{
			Hud.firstPlaceTime = leaderboard.scores[0].time;
		}
		int finishedPlace = int.MaxValue;
		for (int i = 0; i < Mathf.Min(leaderboard.count, 10); ++i)
		{
			if (LeaderboardsBackend.isScoreCurrentUser(leaderboard.scores[i]))
			{
				finishedPlace = i;
				break;
			}
		}

		int predictiveFinishedPlace = int.MaxValue;
		for (int i = 0; i < Mathf.Min(leaderboard.count, 10); ++i)
		{
			if (leaderboard.scores[i].time > levelData.lastScore)
			{
				predictiveFinishedPlace = i;
				break;
			}
		}

		Hud.finishedPlacePrediction = -1;
		if (predictiveFinishedPlace < 10 && predictiveFinishedPlace < finishedPlace)
		{
			if (predictiveFinishedPlace == 0)
			{
				Hud.finishedPlacePrediction = 0;
			}
			else if (predictiveFinishedPlace == 1)
			{
				Hud.finishedPlacePrediction = 1;
			}
			else if (predictiveFinishedPlace == 2)
			{
				Hud.finishedPlacePrediction = 2;
			}
			else if (finishedPlace < 10)
			{
				Hud.finishedPlacePrediction = 4;
			}
			else
			{
				Hud.finishedPlacePrediction = 3;
			}
		}

		if (finishedPlace < 10 ||
			predictiveFinishedPlace < 10)
		{
			SeumSteam.saveAchievement("Top10");
		}

		int newSkullTier = -1;
		if (score <= metadata.uberTime)
		{
			newSkullTier = 2;
			if (Hud.finishedPlacePrediction == -1)
			{
				Hud.finishedPlacePrediction = 5;
			}
		}
		else if (score <= metadata.normalTime)
		{
			newSkullTier = 1;
		}

		OneLiners.levelFinished(newSkullTier > levelData.skullWonTier, Hud.finishedPlacePrediction);
		LeaderboardsBackend.submitLevelScore(Game.currentLevel, Accounts.getPlayerName(), score, LevelSelector.currentLevelMutator, this, Replay.replaySummary(Replay.replay), Replay.packageReplay());

		// Back portal special case
		if (newSkullTier == 2)
		{
			GameObject destinationCamera = controller.characterView.playerCamera;

			float camAccord = Vector3.Dot(destinationCamera.transform.forward, -gate.transform.right);
			float camPosition = Vector3.Dot(destinationCamera.transform.position - gate.transform.position, -gate.transform.right);

			// NOTE: Gate might be set as forward, backward or rotated 180 deg -> floating point wonky results...
			if ((camAccord > 0.1f && camPosition >= 0) || (camAccord < -0.1f && camPosition < 0.0f))
			{
				levelData.buttFirst = true;
				Hud.postAnnouncement(Strings.UI.buttFirst + "!");
				SeumSteam.saveAchievement("ButtFirst");
			}
		}

		if (newSkullTier > levelData.skullWonTier)
		{
			Hud.startSkullWonAnimation(levelData.skullWonTier, newSkullTier, levelData.skullWonTier == -1);
			// Each tier crossed bumps its counter. For example, going from -1 to 2 increments both
			// skullsNormal and skullsUber.
			if (levelData.skullWonTier < 1 && 1 <= newSkullTier)
			{
				Accounts.current.skullsNormal++;
			}
			if (levelData.skullWonTier < 2 && 2 <= newSkullTier)
			{
				Accounts.current.skullsUber++;
				SeumSteam.saveAchievement("FirstUber");
			}
			levelData.skullWonTier = newSkullTier;
			if (levelData.skullWonTier == 1)
			{
				AudioManager.play2DSound(AudioManager.sounds2D.skullWonWeaker);
			}
			else if (levelData.skullWonTier >= 2)
			{
				AudioManager.play2DSound(AudioManager.sounds2D.skullWon);
			}
		}
		if (levelData.skullWonTier == -1)
		{
			OneLiners.levelFinishedWithoutSkull();
		}
		changeStateNextFrame(GameplayState.FINISH_LEVEL);
	}

	void finishLevel(GameObject gate)
	{
		// Acts only in IN_GAME and at most once per session, so a sweep hit and a collision in the
		// same session finish the level once.
		if (gameplayState != GameplayState.IN_GAME)
			return;
		if (gameSessionId == lastFinishSessionId)
			return;
		lastFinishSessionId = gameSessionId;
		if (!Game.isEndless())
		{
			Replay.endRecording();
		}
		// Update measures the sound and voice mute delays from this timestamp.
		levelFinishTimestamp = Time.time;

		if (Game.isSpeedrun())
		{
			finishLevelSpeedrun();
		}
		else
		{
			float levelTime = calculateCurrentLevelTime();
			// The score is the level time in milliseconds, truncated. For example, 12.5087 s gives
			// 12508.
			int score = (int)(levelTime * 1000);

			if (Game.startedFrom == StartedFrom.LEVEL_EDITOR)
			{
				finishEditorLevel(gate, levelTime, score);
			}
			else if (Game.startedFrom == StartedFrom.WORKSHOP)
			{
				finishWorkshopLevel(gate, levelTime, score);
			}
			else
			{
				finishRegularLevel(gate, levelTime, score);
			}
		}
		// The portal sound plays after every accepted finish, including speedrun restarts and
		// Helliku transfers.
		AudioManager.play2DSound(AudioManager.sounds2D.portalEnter);
	}

	void handleCollisions()
	{
		FPSInputController controller = characterReference.GetComponent<FPSInputController>();
		// Exit and kill signals left by a teleport projectile are acted on once the player is no
		// longer following its path, and the pairs are then skipped for this call.
		if (controller.followPath == null)
		{
			if (controller.teleportExitSignal)
			{
				finishLevel(controller.teleportSignalObject);
				return;
			}
			if (controller.teleportKillSignal)
			{
				killPlayer(controller.teleportSignalObject);
				return;
			}
		}

		handleCollisionId++;
		// Pairs are read between beginProcessing and endProcessing. Each pair is checked against
		// every category below independently, so one pair can trigger several handlers.
		CollisionRule.beginProcessing();

		for (int i = 0; i < CollisionRule.pairCount; ++i)
		{
			CollisionRule.Pair pair = CollisionRule.pairs[i];

			if (pairHas<MovingPlatform>(pair) is var movingPlatform and not null)
			{
				GameObject other = pairOther(pair, movingPlatform);
				// A moving platform stops and steps back when it touches anything without a
				// Rigidbody that is not the player.
				if (other.GetComponent<Rigidbody>() == null && other.GetComponent<FPSInputController>() == null)
				{
					movingPlatform.GetComponent<MovingPlatform>().stopAndMoveToPreviousPosition();
				}
			}

			if (pairHas<Peak>(pair) is var peakObject and not null)
			{
				peakObject.GetComponent<Peak>().activatePeek();
			}

			// Player Interactions ///////////////////////////////////////////
			if (gameplayState == GameplayState.IN_GAME)
			{
				if (pairHas<FPSInputController>(pair) is var playerObject and not null)
				{
					GameObject other = pairOther(pair, playerObject);
					CollisionRule collisionRule = other.GetComponent<CollisionRule>();

					Mine mine = other.GetComponent<Mine>();
					if (mine != null)
					{
						mine.activate();
					}

					MineShell mineShell = other.GetComponent<MineShell>();
					if (mineShell != null)
					{
						mineShell.mine.GetComponent<Mine>().activateDelayed();
					}

					Powerup powerup = other.GetComponent<Powerup>();
					if (powerup != null)
					{
						playerObject.GetComponent<FPSInputController>().pickupPowerup(powerup);
						pickedUpPowerups[(int)powerup.power] = true;
					}

					Sensor sensor = other.GetComponent<Sensor>();
					// Sensors with target 0 react to the player, and only on trigger enter.
					// Targets 1 to 3 are handled in the projectile branch.
					if (sensor && sensor.target == 0 && pair.type == CollisionRule.CollisionType.OnTriggerEnter)
					{
						sensor.activate();
					}

					SensorMessage sensorMessage = other.GetComponent<SensorMessage>();
					if (sensorMessage is var message and not null)
					{
						// The message appears on enter and is cleared to -1 on exit.
						if (pair.type == CollisionRule.CollisionType.OnTriggerEnter)
						{
							Hud.sensorMessage = message.messageId;
						}
						else if (pair.type == CollisionRule.CollisionType.OnTriggerExit)
						{
							Hud.sensorMessage = -1;
						}
					}

					PortalRenderer portalRenderer = other.GetComponent<PortalRenderer>();
					if (portalRenderer != null)
					{
						GameObject targetPortalObject = portalRenderer.destinationPortal;
						GameObject sourcePortalObject = other;
						{
							FPSInputController fpsController = playerObject.GetComponent<FPSInputController>();
							// A 0.5 s cooldown stops the player from being sent straight back
							// through the destination portal.
							if (Time.time - fpsController.portalPassTime > 0.5f)
							{
								fpsController.portalPassTime = Time.time;
								// NOTE: transform rotation
								Quaternion oldRotation = playerObject.transform.rotation;
								// The player's rotation relative to the source portal is carried
								// over to the destination, keeping only yaw so the player stays
								// upright. The position is mapped through the source's local
								// space, and the velocity is rotated by the same change.
								Quaternion offset = Quaternion.Inverse(sourcePortalObject.transform.rotation) * playerObject.transform.rotation;
								Quaternion newRotation = targetPortalObject.transform.rotation * offset;
								playerObject.transform.rotation = Quaternion.Euler(0f, newRotation.eulerAngles.y, 0f);

								// NOTE: transform position
								Vector3 newPosition = targetPortalObject.transform.TransformPoint(sourcePortalObject.transform.InverseTransformPoint(playerObject.transform.position));
								playerObject.transform.position = newPosition;
								motor.RotateVelocity(Quaternion.Inverse(oldRotation) * newRotation);
							}
						}
					}
					RingTrigger ringTrigger = other.GetComponent<RingTrigger>();
					if (ringTrigger != null)
					{
						FPSInputController fpsController = playerObject.GetComponent<FPSInputController>();

						ringTrigger.passThrough(fpsController);
					}

					{
						#pragma warning disable CS0252
						if (collisionRule != null)
						#pragma warning restore CS0252
						{
							FPSInputController fpsController = playerObject.GetComponent<FPSInputController>();
							if (collisionRule.isBounce)
							{
								CharacterMotor motor = playerObject.GetComponent<CharacterMotor>();
								// A bounce plate sets the velocity along its forward axis. For
								// example, a bounceFactor of 1.2 gives 30 units per second.
								motor.SetVelocityFrame(other.transform.forward * 25f * collisionRule.bounceFactor);
								other.AddComponent<JumpPlateBlink>();
								fpsController.roarPower(RoarEvent.DEACTIVATE_BOUNCE);
								motor.roarVector = Vector3.zero;
								AudioManager.play2DSound(AudioManager.sounds2D.bounce);
								OneLiners.bouncedOff();
							}

							// No kill while a split transition is running or while the player
							// follows a teleport path.
							if (collisionRule.canKill && !fpsController.splitTransitionInProgress && fpsController.followPath == null)
							{
								killPlayer(other);
							}

							if (collisionRule.isExit)
							{
								finishLevel(other);
								// This early return leaves the loop, so processing is ended here
								// as well.
								CollisionRule.endProcessing();
								return;
							}

							// Speedrun beers may complete a level finished earlier without the
							// beer. Workshop beers are saved every time. Regular levels count a
							// beer only the first time, except level 136, which counts on every
							// pickup.
							if (collisionRule.collectible == CollectibleType.TAUNT)
							{
								if (Game.isSpeedrun())
								{
									Hud.tauntGetTimer = 0.0f;
									other.gameObject.SetActive(false);
									AudioManager.dimMusicTemporarily();
									AudioManager.play2DSound(AudioManager.sounds2D.canOpen);
									OneLiners.beerPickedUp();
									fpsController.drinkBeer();
									if (Speedrun.progress.finishedWithoutBeer)
									{
										finishLevelSpeedrun();
									}
									else
									{
										AudioManager.play2DSound(AudioManager.sounds2D.taskCompleted);
									}
								}
								else if (Game.startedFrom == StartedFrom.LEVEL_EDITOR)
								{
									collectTaunt(other, fpsController);
								}
								else if (Game.startedFrom == StartedFrom.WORKSHOP)
								{
									Game.getCurrentLevelData().tauntFound = true;
									Accounts.flushGameData();
									collectTaunt(other, fpsController);
								}
								else if (!Game.getCurrentLevelData().tauntFound || (Game.currentLevel == 136))
								{
									Game.getCurrentLevelData().tauntFound = true;
									if (Game.currentLevel == 136)
									{
										Debug.LogError("NOTE(Sam): Save this in the save file...");
									}
									Accounts.current.taunts++;
									Accounts.flushGameData();
									collectTaunt(other, fpsController);

									if (LevelSelector.allBeersCollected())
									{
										SeumSteam.saveAchievement("AllBeers");
									}

									if (LevelSelector.allUbersWonAndBeersCollected())
									{
										SeumSteam.saveAchievement("HundredPercent");
									}
								}
							}
							else if (collisionRule.collectible == CollectibleType.SPEED_CAPSULE)
							{
								speedUpPlayer(other);
							}
							else if (collisionRule.removesPowerup)
							{
								// Gravity power is switched off before the power is cleared, and
								// the plate shows no power-up.
								if (playerObject.GetComponent<FPSInputController>().power == PowerupType.GRAVITY)
								{
									playerObject.GetComponent<FPSInputController>().gravityPower(false);
								}
								playerObject.GetComponent<FPSInputController>().power = PowerupType.NONE;
								CharacterView.instance.changePlate(PowerupType.NONE, -1, -1);
								AudioManager.play2DSound(AudioManager.sounds2D.powerup);
							}
						}
					}
				}
			}

			if (pairHas<Projectile>(pair) is var projectileObject and not null)
			{
				CollisionRule projectileCollision = projectileObject.GetComponent<CollisionRule>();

				Projectile projectileScript = projectileObject.GetComponent<Projectile>();
				// A projectile already destroyed, or bounced earlier in this pass, ignores its
				// remaining pairs.
				if (projectileScript.destroyed)
				{
					continue;
				}
				if (projectileScript.skipId == handleCollisionId)
				{
					continue;
				}

				GameObject other = pairOther(pair, projectileObject);
				CollisionRule otherCollision = other.GetComponentInParent<CollisionRule>();
				// The projectile is destroyed only if this ends above zero. Each pass-through
				// condition subtracts one, and a bounce forces -1000. For example, a projectile
				// still immune that hits a sensor ends at 1 - 1 - 1 = -1 and survives.
				int collisionImportance = 1;

				if (Time.time - projectileScript.startTime < projectileScript.immunity)
				{
					collisionImportance--;
				}

				if (other.GetComponent<FPSInputController>() != null && projectileCollision.isRocket)
				{
					collisionImportance--;
				}

				Mine mine = other.GetComponent<Mine>();
				if (mine != null)
				{
					mine.activate();
				}

				MineShell mineShell = other.GetComponent<MineShell>();
				if (mineShell != null)
				{
					collisionImportance--;
					mineShell.mine.GetComponent<Mine>().activate();
				}

				Powerup powerupCollision = other.GetComponent<Powerup>();
				if (powerupCollision != null)
				{
					projectileScript.owner.GetComponent<FPSInputController>().pickupPowerup(powerupCollision, true);
					pickedUpPowerups[(int)powerupCollision.power] = true;
				}

				Sensor sensor = other.GetComponent<Sensor>();
				if (sensor != null)
				{
					// Target 2 reacts to teleport projectiles, 3 to platform projectiles, and 1 to
					// killing projectiles. Any sensor lets the projectile pass.
					if (((sensor.target == 2 && projectileCollision.isTeleport) ||
						 (sensor.target == 3 && projectileCollision.isProjectilePlatform) ||
						 (sensor.target == 1 && projectileCollision.canKill))
					)
					{
						sensor.activate();
					}
					collisionImportance--;
				}

				SensorMessage sensorMessage = other.GetComponent<SensorMessage>();
				if (sensorMessage != null)
				{
					// only player activates sensor message
					collisionImportance--;
				}

				RingTrigger ringTrigger = other.GetComponent<RingTrigger>();
				if (ringTrigger != null)
				{
					collisionImportance--;
					if (projectileCollision.isTeleport)
					{
						ringTrigger.passThrough(characterReference.GetComponent<FPSInputController>());
					}
				}

				Dart dart = other.GetComponent<Dart>();
				if (dart && projectileCollision.isTeleport)
				{
					// A teleport projectile hitting a dart is reparented to it and rides along.
					dart.teleportAttachment = projectileObject;
					projectileScript.dartParent = other;
					projectileObject.transform.parent = other.transform;
					collisionImportance--;
				}

				PortalRenderer portalRenderer = other.GetComponent<PortalRenderer>();
				if (portalRenderer != null)
				{
					GameObject targetPortalObject = portalRenderer.destinationPortal;
					// The projectile's position and velocity are mapped from the source portal's
					// local space to the destination's. A new path point records the jump so the
					// earlier path is kept.
					Vector3 localPosition = other.transform.InverseTransformPoint(projectileScript.transform.position);
					Vector3 localVelocity = other.transform.InverseTransformDirection(projectileScript.velocity);
					Vector3 portalPosition = targetPortalObject.transform.TransformPoint(localPosition);
					Vector3 portalVelocity = targetPortalObject.transform.TransformDirection(localVelocity);
					projectileScript.velocity = portalVelocity;
					// needed a tiny offset
					projectileScript.transform.position = portalPosition + projectileScript.velocity.normalized * 0.2f;
					// sets new origin so velocity path vion the portal does not overwrite the previous one
					projectileScript.addPathPoint(Time.time, portalPosition, true);
					collisionImportance--;
				}

				TriggerObject triggerObject = other.GetComponent<TriggerObject>();
				if (triggerObject)
				{
					triggerObject.activate();
				}

				if (other.GetComponent<SpeedCapsule>())
				{
					speedUpPlayer(other);
				}

				if (otherCollision)
				{
					if (otherCollision.isBounce)
					{
						collisionImportance = -1000;
						projectileScript.skipId = handleCollisionId;
						// The same plate cannot reflect a projectile twice within 0.1 s, which
						// avoids repeated reflections from overlapping contacts.
						if ((Time.time - projectileScript.excludeBounceTimestamp > 0.1f) ||
							(projectileScript.excludeBounce != other.gameObject)
						)
						{
							projectileScript.excludeBounce = other.gameObject;
							projectileScript.excludeBounceTimestamp = Time.time;
							projectileScript.velocity = calculateReflectedBounceVelocity(projectileScript.velocity, other.transform.forward, otherCollision.bounceFactorProjectile);
							other.AddComponent<JumpPlateBlink>();
							AudioManager.play3DSoundAtPosition(AudioManager.sounds3D.bounce, projectileObject.transform.position, 40);
						}
					}

					// Only these projectiles, matched by object name, break cracked, spawned and
					// ghost platforms. Headbang kills are counted, and on level 104 the 36th
					// performs the ritual.
					if (projectileObject.name == "Projectile(Clone)" || projectileObject.name == "HeadbangProjectile" || projectileObject.name == "ProjectileRocket(Clone)")
					{
						if (otherCollision.isCracked)
						{
							other.GetComponent<CrackedPlatform>().destroy();
							if (projectileObject.name == "HeadbangProjectile")
							{
								FPSInputController.hellikuHeadbangDestroyed++;
								if (Game.currentLevel == 104 && FPSInputController.hellikuHeadbangDestroyed == 36)
								{
									ritualPerformed();
								}
							}
						}

						if (otherCollision.isSpawnedPlatform)
						{
							other.GetComponentInParent<SpawnedPlatform>().destroy();
						}

						if (otherCollision.isGhostPlatform)
						{
							other.GetComponentInParent<GhostPlatform>().destroy();
						}

						if (otherCollision.isRocketSpeedup || otherCollision.isRocket)
						{
							Projectile p = other.GetComponentInParent<Projectile>();

							// A rocket is sped up once: the first hit multiplies its velocity by
							// 2.5, and the hit count blocks later ones.
							if (p.hits == 0)
							{
								p.velocity *= 2.5f;
								p.hits++;
								AudioManager.play3DSound(AudioManager.create3DSource(other, false, 50.0f, 5.0f), AudioManager.sounds3D.rocketSpeedUp, true);
							}
						}
					}


				}

				if (collisionImportance > 0)
				{
					projectileScript.destroyed = true;
					projectileScript.kill(pair.location, pairNormal(pair, projectileObject));

					// A teleport hit stores exit and kill signals on the owner for the next
					// handleCollisions call, and starts path following. The second argument is
					// false when a signal is set.
					if (projectileCollision.isTeleport)
					{
						Path path = projectileScript.path;
						FPSInputController fpsController = projectileScript.owner.GetComponent<FPSInputController>();

						fpsController.teleportExitSignal = otherCollision ? otherCollision.isExit : false;
						fpsController.teleportKillSignal = otherCollision ? otherCollision.canKill : false;
						fpsController.teleportSignalObject = other;
						fpsController.teleportSignalNormal = -pairNormal(pair, projectileObject);
						fpsController.startFollowingPath(path, !fpsController.teleportExitSignal && !fpsController.teleportKillSignal);
					}
					else if (projectileCollision.isProjectilePlatform)
					{
						// A platform projectile spawns a platform 0.5 units below its impact
						// point, under the transient level container.
						GameObject platform = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Props/SpawningPlatformPowerupPrefab"));
						platform.transform.parent = Game.transientLevelContainer.transform;
						Vector3 offset = projectileObject.transform.position;
						platform.transform.position = offset - Vector3.up * 0.5f;
					}
					else if (projectileCollision.isRocket)
					{
						// Within 4 units of the impact the player gets a push of 10 units directed
						// away from it. Farther away the factor is 0, so only the sound plays.
						float actualExplosion = Vector3.Distance(projectileCollision.gameObject.transform.position, characterReference.transform.position) < 4.0f ? 1.0f : 0.0f;
						Vector3 explosionForceDirection = (characterReference.transform.position - projectileCollision.gameObject.transform.position).normalized;
						motor.explosion += actualExplosion * explosionForceDirection * 10.0f;
						AudioManager.play3DSoundAtPosition(AudioManager.sounds3D.rocketExplosion, projectileCollision.gameObject.transform.position, 40, 5.0f);
						if (actualExplosion > 0)
						{
							OneLiners.rocketJumped();
						}
						// take out other shell
						if (otherCollision != null && otherCollision.isRocket)
						{
							Projectile otherProjectileScript = other.GetComponent<Projectile>();
							otherProjectileScript.destroyed = true;
							otherProjectileScript.kill(pair.location, pairNormal(pair, projectileObject));
						}
					}
				}
			}

			if (pairHas<SpawnedPlatform>(pair) is var spawnedPlatform and not null)
			{
				GameObject other = pairOther(pair, spawnedPlatform);
				CollisionRule collisionOther = other.GetComponent<CollisionRule>();
				#pragma warning disable CS0252
				// A spawned platform is destroyed by anything marked canKill.
				if (collisionOther && collisionOther.canKill)
				#pragma warning restore CS0252
				{
					spawnedPlatform.GetComponent<SpawnedPlatform>().destroy();
				}
			}

			if (pairHas<Dart>(pair) is var otherObject and not null)
			{
				GameObject other = pairOther(pair, otherObject);
				Dart collision = otherObject.GetComponent<Dart>();

				// A dart is destroyed by default. Portals, teleport objects, bounce plates and
				// sensors let it continue.
				bool destroy = true;

				PortalRenderer portalRenderer = other.GetComponent<PortalRenderer>();
				if (portalRenderer != null)
				{
					GameObject targetPortalObject = portalRenderer.destinationPortal;
					Vector3 localPosition = other.transform.InverseTransformPoint(collision.transform.position);
					Vector3 localVelocity = other.transform.InverseTransformDirection(collision.velocity);
					Vector3 portalPosition = targetPortalObject.transform.TransformPoint(localPosition);
					Vector3 portalVelocity = targetPortalObject.transform.TransformDirection(localVelocity);
					collision.velocity = portalVelocity;
					// needed a tiny offset
					collision.transform.position = portalPosition + collision.velocity.normalized * 0.2f;
					destroy = false;
				}

				CollisionRule otherCollision = other.GetComponentInParent<CollisionRule>();
				if (otherCollision)
				{
					if (otherCollision.isTeleport)
					{
						destroy = false;
					}
					if (otherCollision.isBounce)
					{
						collision.velocity = calculateReflectedBounceVelocity(collision.velocity, other.transform.forward, otherCollision.bounceFactorProjectile);
						destroy = false;
						other.AddComponent<JumpPlateBlink>();
						AudioManager.play3DSoundAtPosition(AudioManager.sounds3D.bounce, otherObject.transform.position, 40);
					}
					if (otherCollision.isGhostPlatform)
					{
						other.GetComponentInParent<GhostPlatform>().destroy();
					}
					if (otherCollision.isSpawnedPlatform)
					{
						other.GetComponentInParent<SpawnedPlatform>().destroy();
					}
				}

				TriggerObject triggerObject = other.GetComponent<TriggerObject>();
				if (triggerObject)
				{
					triggerObject.activate();
				}

				// Power-ups hit by a dart disappear.
				if (other.GetComponent<Powerup>() != null)
				{
					other.GetComponent<Powerup>().makeDissapear();
				}

				if (other.GetComponent<Sensor>() != null)
				{
					destroy = false;
				}

				if (destroy)
				{
					collision.kill(pair.location, pairNormal(pair, otherObject));
					// The fireball line plays when the dart destroys itself on a killing
					// projectile.
					if (other.GetComponent<Projectile>() != null && otherCollision && otherCollision.canKill)
					{
						OneLiners.fireballDestroyed();
					}
				}
			}
		}

		CollisionRule.endProcessing();
	}

	void collectTaunt(GameObject taunt, FPSInputController controller)
	{
		Hud.tauntGetTimer = 0.0f;
		// The collected taunt is deactivated, which speedrunBeerNotPickedUp relies on, and its
		// view clone is removed under either capitalisation.
		taunt.gameObject.SetActive(false);

		GameObject tauntObject = GameObject.Find("Taunt_viewClone");
		if (!tauntObject) tauntObject = GameObject.Find("taunt_viewClone");

		if (tauntObject)
		{
			UnityEngine.Object.Destroy(tauntObject);
		}

		// The HUD shows the collected message for this session, timed from now.
		Hud.showBeerCollectedMessageForSession = gameSessionId;
		Hud.showBeerCollectedMessageTimestamp = Time.time;
		// Type 0 runs the beer effects, types 1 and 2 only play voice lines, and other values do
		// nothing.
		switch (taunt.GetComponent<Taunt>().type)
		{
			case 0:
				controller.drinkBeer();
				AudioManager.dimMusicTemporarily();
				AudioManager.play2DSound(AudioManager.sounds2D.canOpen);
				OneLiners.beerPickedUp();
				break;
			case 1:
				OneLiners.baconPickedUp();
				break;
			case 2:
				OneLiners.presentPickedUp();
				break;
		}
	}

	void speedUpPlayer(GameObject speedUp)
	{
		// The speed-up is set to 1.5 s rather than added, so a second capsule refreshes the timer.
		characterReference.GetComponent<FPSInputController>().speedUpSeconds = 1.5f;
		speedUp.GetComponent<SpeedCapsule>().pickup();
	}

	void OnDisable()
	{
		// Stops any replay playback and closes the menu when this component is disabled.
		Replay.stopPlayback();
		Hud.showMenu = false;
	}
}
