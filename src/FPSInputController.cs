/*
 * Drives a first-person player: it reads Rewired input for looking, moving and firing, and applies
 * the current powerup. Powers include teleporting along a projectile's path, spawning platforms,
 * split rewind, a roar dash, gravity flip, shadow world toggling and rockets. performFixedUpdate
 * steps CharacterMotor and pushes camera-root samples into a TransformInterpolation, which
 * LateUpdate reads to place the separately instantiated CharacterView. Update runs at most one
 * movement mode per frame (path following, split rewind, wall sticking or normal input), drives
 * replay playback and layers camera tilt, shake, speed pitch, blur and hand sway. Shots and powers
 * report replay events so playback can reproduce them. RestartLevelCallback returns this state,
 * including several static fields, to the spawn state.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using Rewired;

/// <summary>
/// Awake fetches CharacterMotor with GetComponent and uses it without a null check, so this
/// attribute is what guarantees it is present.
/// </summary>
[RequireComponent(typeof(CharacterMotor))]
public class FPSInputController : MonoBehaviour {

	/// <summary>
	/// Multipliers written into motor.speedBoostRatio while speedUpSeconds is positive: Update uses
	/// the endless value in endless mode and the workshop value otherwise.
	/// </summary>
	public const float ENDLESS_SPEEDUP_DURATION = 1.5f;
	public const float ENDLESS_SPEEDUP_STRENGTH = 1.4f;
	public const float WORKSHOP_SPEEDUP_STRENGTH = 1.9f;
	/// <summary>
	/// Counted down by deltaTime in Update; at zero or below, the boost ratio goes back to 1.
	/// </summary>
	public float speedUpSeconds = 0;
 
	/// <summary>
	/// Normal gravity. gravityPower writes it or its negation into the global Physics.gravity, so
	/// the rest of the class reads the sign of Physics.gravity.y to tell whether gravity is
	/// flipped.
	/// </summary>
	public static Vector3 GRAVITY = new Vector3(0, -10f, 0);
	public CharacterView characterView;
 
	private CharacterMotor motor;
	private CharacterController characterController;
 
	// Shooting
	public GameObject projectileOrigin;
	public GameObject projectile;
	public GameObject projectileRocket;
	public GameObject projectileTeleport;
	/// <summary>
	/// Non-null while a teleport shot is in flight; the next doFire2 follows this projectile's path
	/// instead of shooting again.
	/// </summary>
	public Projectile activeTeleportProjectile;
	public GameObject projectilePlatform;
	/// <summary>
	/// Non-null while a platform shot is in flight; the next doFire2 turns its position into a
	/// platform.
	/// </summary>
	public Projectile activePlatformProjectile;
 
	// Power ups
	public PowerupType power = PowerupType.NONE;
	public bool teleportExitSignal = false;
	public bool teleportKillSignal = false;
	public GameObject teleportSignalObject = null;
	/// <summary>
	/// Update reads this normal when a teleport path ends to decide whether to stick to a wall;
	/// RestartLevelCallback clears it and the two signal flags.
	/// </summary>
	public Vector3 teleportSignalNormal = Vector3.zero;
 
	// Path following
	public Path followPath = null;
	/// <summary>
	/// Seconds into the followed path, measured from the first point's timestamp.
	/// </summary>
	public float followPathTime = 0;
	public float timeSampled = 0;
	/// <summary>
	/// Index of the first path point whose timestamp is past the current follow time;
	/// followPathUpdate only moves it forward.
	/// </summary>
	public uint currentIndex = 0;
	/// <summary>
	/// Head, centre or feet offset chosen by startFollowingPath so the end position doesn't overlap
	/// geometry.
	/// </summary>
	Vector3 followPathOffset = Vector3.zero;
 
	// Roar
	public int roarChargeCount = 0;
	/// <summary>
	/// Start time of the current roar push, or -1 when no push is active.
	/// </summary>
	float roarTimestamp = -1;

	// Grav gun
	float lastRocketTimestamp = -1;

	// Shadow world
	public float shadowWorldTimestamp = -1;

	// Freeze
	public static float freezeTimestamp = -1;
	/// <summary>
	/// These are static, so they are shared by every instance. freezeTime advances by deltaTime
	/// times freezeRatio, which slows to 1% of real time once freezeTimestamp is set.
	/// </summary>
	public static float freezeRatio = 1;
	public static float freezeTime = 0;
	public static bool inShadowWorld = false;
 
	WalkSound walkSound;
	AudioSource walkAudioSource;
	GameManager gameManager;
 
	// Camera
	public float minimumY = -89f;
	/// <summary>
	/// Pitch limits for rotationY, keeping the view just short of straight up or down.
	/// </summary>
	public float maximumY = 89f;
 
	/// <summary>
	/// Accumulated pitch in degrees; positive looks up, because it is applied to the camera root as
	/// -rotationY.
	/// </summary>
	public float rotationY = 0F;
	/// <summary>
	/// Only this frame's yaw delta from mouse input, not a running total.
	/// </summary>
	public float rotationX = 0F;
	public GameObject cameraRoot;
	/// <summary>
	/// Grows with forward input while grounded and is the phase of the sine hand bob in
	/// animateHandPosition.
	/// </summary>
	public float handMovementCounter;
	/// <summary>
	/// currentHandAngle moves toward targetHandAngle at 100 degrees per second and leans the hand
	/// on the axes of its angle mask.
	/// </summary>
	float currentHandAngle, targetHandAngle;
	float currentHeadOffsetY = 0;
	/// <summary>
	/// Camera root height captured in Awake; tiltCamera adds the edge head offset and the motor's
	/// capsule offset to it every frame.
	/// </summary>
	float originalHeadY;
 
	// Screenshake
	float shakeTimestamp = -1;
	/// <summary>
	/// Shake strength and length, set by shakeScreen and read by Update's shake curve.
	/// </summary>
	float shakeImpactVelocity;
	float shakeInterval = 0.7f;
	Quaternion shakeRotation = Quaternion.identity;
 
	// Landing
	public GameObject landParticles;
	public GameObject landParticlesSmall;
 
	/// <summary>
	/// Holds fixed-step samples of the camera root so LateUpdate can place the view between physics
	/// steps.
	/// </summary>
	TransformInterpolation viewInterpolation = new TransformInterpolation();

	// Hand equiping animation
	public float portalPassTime = -1;
	/// <summary>
	/// Starts at -10 so the equip lerp in updateHandEquiped is already finished at load.
	/// </summary>
	public float handEqupiedTimestamp = -10;
	public static int hellikuBloodSplatterOnPlatform = 0;

	/// <summary>
	/// Last frame's position and look angles; any change resets lastActionTime, which feeds the
	/// idle timer.
	/// </summary>
	Vector3 lastPosition = Vector3.zero;
	Vector3 lastLocalEulerAngles = Vector3.zero;

	/// <summary>
	/// -1 when not stuck; otherwise the time a teleport ended against a wall.
	/// </summary>
	float stickedToWallTime = -1;
	/// <summary>
	/// Stays true until the first forward input; it is set back to true on restart.
	/// </summary>
	public bool hellikuBackwards = true;

	public bool handEqupied = false;
	/// <summary>
	/// A teleport requested within 0.2 s of the last one is deferred: the flag is set and Update
	/// fires it once 0.2 s have passed.
	/// </summary>
	float teleportedInAirTime = -1f;
	bool teleportActivatedInAir = false;
	/// <summary>
	/// One-shot guard so the merge sounds play once per split hold phase.
	/// </summary>
	bool mergeSoundPlayed = false;

	// Drunkness
	private const float drunkennessDuration = 2.5f;
	/// <summary>
	/// Time of the last drinkBeer call, or -1. The blur curve runs for drunkennessDuration seconds
	/// after it.
	/// </summary>
	private float beerPickedUpTime = -1f;
	AnimationCurve drunkBlurCurve;

	// Split 
	const int SPLIT_FRAME_RECORD_SECONDS = 3960;
	const int SPLIT_FRAME_SAMPLES_PER_SECOND = 20;
	static SplitFrameRecord[] splitFrameRecords = new SplitFrameRecord[SPLIT_FRAME_RECORD_SECONDS * SPLIT_FRAME_SAMPLES_PER_SECOND]; // This big array can be kept statically.
	/// <summary>
	/// Number of split records filled. Record 0 is the pose where the split began.
	/// </summary>
	int splitFrameCounter = 0;
	float splitFrameLastSampleTimestamp = 0;
	public GameObject splitGhost;

	/// <summary>
	/// Split timing: splitStarted is when the ghost was placed and splitTransitionStarted is when
	/// the rewind began. Their difference sets the rewind length.
	/// </summary>
	float splitTransitionStarted = 0;
	float splitStarted = 0;
	public bool splitTransitionInProgress = false;

	// Environment
	public GameObject environmentEffect;

	/// <summary>
	/// Spawn pose applied on restart, while aiming the level start and when a finished level has no
	/// replay.
	/// </summary>
	public Vector3 originalPosition;
	public Quaternion originalRotation;

	private Vector3 originalGravity;

	public Player player;
	/// <summary>
	/// Last time the player moved, looked or fired. Update passes the seconds since then to
	/// OneLiners.standingStill.
	/// </summary>
	private float lastActionTime;

	public AnimationCurve stickingFallCurve;
	/// <summary>
	/// Wall stick phases: the player is held still for STICKING_TIME, then falls for
	/// STICKING_FALL_TIME with a curve-limited fall speed.
	/// </summary>
	const float STICKING_TIME = 0.05f;
	const float STICKING_FALL_TIME = 0.1f;
	/// <summary>
	/// Motor's fall speed cap cached in Awake and restored after a wall stick and on restart.
	/// </summary>
	float maxFallSpeed = 0;
	/// <summary>
	/// Increases in performFixedUpdate only while airborne, with the motor enabled and gravity
	/// pointing down; otherwise it is zeroed.
	/// </summary>
	float timeInAir = 0;
	float timeWobbling = 0;
	/// <summary>
	/// Sway amplitude grows by 0.01 per second up to 0.01.
	/// </summary>
	float wobbleAmplitudeMagnifier = 0;
	const float wobbleSpeedMagnifier = 10f;
	const float minTimeToWobble = 1.5f;
	/// <summary>
	/// Resting X and Z of the selected hand, re-cached when the hand selection changes. Wobble
	/// sways around them.
	/// </summary>
	float originalHandPositionX;
	float originalHandPositionZ;
	int lastFrameHand = 0;
	/// <summary>
	/// Game session whose finish already restarted replay playback, so the restart happens once per
	/// session.
	/// </summary>
	int lastReplaySessionPlaybackFinishId = -1;
	float lastSecretHitTimestamp = -1;
	float turnOffTimestamp = -1;
	string lastSecretHit = "";
	int secretIndex = 0;
	/// <summary>
	/// Ring of the last six committed candle choices (0 left, 1 right), written at secretIndex % 6
	/// and compared against correctStack.
	/// </summary>
	int[] secretStack = {-1, -1, -1, -1, -1, -1};
	int[] correctStack = {0, 1, 1, 0, 1, 0};
	GameObject lastHit;
	/// <summary>
	/// Farthest Z reached in endless mode; static, so it outlives the instance.
	/// </summary>
	public static float metersRunned = 0;
	public const float slowTimeResourceMax = 5f;
	public const float slowTimeResourceActivateLevel = 0.4f;
	/// <summary>
	/// Positive while slow-time aiming is active. It cuts mouse sensitivity to 30% and sets
	/// Game.slowTimeModifierSignal below 1.
	/// </summary>
	public float slowTimeTimestamp = -1;
	public float slowTimeResource = 5f;
	/// <summary>
	/// Set at the end of Awake; RestartLevelCallback does nothing until it is true.
	/// </summary>
	bool inited = false;

	/// <summary>
	/// Last roar blur level reported to replay: 0 none yet, 1 low, 2 high. A report is sent only
	/// when it changes.
	/// </summary>
	int replayRoarBlurSamplerState = 0;

	/// <summary>
	/// Creates the CharacterView from a Resources prefab and caches components and the Rewired
	/// player 0. It then records baselines that later code restores: hand X/Z, head height and
	/// maximum fall speed.
	/// </summary>
	void Awake() {
		GameObject characterViewSource = Instantiate((GameObject)Resources.Load("Character/CharacterView"));
		this.characterView = characterViewSource.GetComponent<CharacterView>();
		lastFrameHand = CharacterView.selectedHand;
		originalHandPositionX = characterView.hands[lastFrameHand].transform.localPosition.x;
		originalHandPositionZ = characterView.hands[lastFrameHand].transform.localPosition.z;
		characterController = GetComponent<CharacterController>();
		motor = GetComponent<CharacterMotor>();
		gameManager = GetComponent<GameManager>();
		player = ReInput.players.GetPlayer(0);
		// Seeds the view interpolation from the current camera root pose.
		TransformInterpolation.initTo(viewInterpolation, cameraRoot.transform);
		FPSInputController.freezeTime = Time.time;
		maxFallSpeed = motor.movement.maxFallSpeed;
		originalHeadY = cameraRoot.transform.localPosition.y;
		walkSound = new WalkSound();
		walkSound.fadeSeconds = 0.3f;
		walkAudioSource = AudioManager.create2DSource(gameObject);
		walkAudioSource.clip = AudioManager.sounds2D.walk.clip;
		shadowWorldOff = Resources.Load<Material>("Materials/ShadowWorldOff");
		inited = true;
	}

	/// <summary>
	/// Chooses the spawn pose that RestartLevelCallback applies. On level 198 the fields keep their
	/// previous values. Endless mode uses a fixed point with identity rotation; speedrun or the
	/// scene named Game uses the level data spawn point offset by the level object's position,
	/// keeping only its yaw. Any other scene keeps the current transform.
	/// </summary>
	void calculateAndAssignOriginalPositions(){
		if(Game.currentLevel != 198){
			if(Game.isEndless()){
				originalPosition = new Vector3(16f, 19f, 0f);
				originalRotation = Quaternion.identity;
			}
			else if(Game.isSpeedrun() || SceneManager.GetActiveScene().name == "Game"){
				originalPosition = Game.levelData.spawnPointPosition + Game.level.transform.position;
				originalRotation = Quaternion.Euler(0, Game.levelData.spawnPointRotation.eulerAngles.y,0);
				if(Game.currentLevel == 126){
					originalRotation = Quaternion.Euler(0, Game.levelData.spawnPointRotation.eulerAngles.y + 45,0);

				}
			}
			else {
				originalPosition = transform.position;
				originalRotation = transform.rotation;
				Debug.Log("NOTE(Jordan): Running outside Game.unity. Not using spawnpoints and level data!");
			}
		}
	}
 
	/// <summary>
	/// Restarts the equip animation only on a real change, so repeated calls with the same value
	/// don't reset the timestamp.
	/// </summary>
	public void showHand(bool shown) {
		if (handEqupied != shown) {
			handEqupied = shown;
			handEqupiedTimestamp = Time.time;
		}
	}

	/// <summary>
	/// Animates over 0.25 s: the lerp factor is elapsed time times 4, and Lerp clamps it at 1. When
	/// equipping, hiddenRotation is zero and the offset runs from -50 degrees on the mask axes to
	/// zero. When hiding, it runs from zero to -50. Example: 0.125 s after equipping, the offset is
	/// -25 degrees. currentHandAngle, the edge or air lean, is added on the same axes.
	/// </summary>
	void updateHandEquiped() {
		Vector3 handRotation = characterView.originalHandRotations[CharacterView.selectedHand].eulerAngles;
		Vector3 angleMask = CharacterView.angleChangeMasks[CharacterView.selectedHand];

		Vector3 shownRotation = -50 * angleMask;
		Vector3 hiddenRotation = handEqupied ? Vector3.zero : shownRotation;

		handRotation += currentHandAngle * angleMask + Vector3.Lerp(shownRotation - hiddenRotation, hiddenRotation, (Time.time - handEqupiedTimestamp) * 4);

		characterView.hands[CharacterView.selectedHand].transform.localRotation = Quaternion.Euler(handRotation);
	}
 
	/// <summary>
	/// Fixed-step work. Outside replay, the motor steps only once first input has arrived and the
	/// state is IN_GAME. In every other non-replay case the interpolation is re-seeded from the
	/// camera root instead of collecting samples.
	/// </summary>
	public void performFixedUpdate() {

		//Bandaid:: fixing issue with level select and start from checkpoint
		if(gameManager.gameplayState == GameManager.GameplayState.START_LEVEL_AIM){
			// While aiming the level start, every step pins the player to spawn and reapplies the
			// mutator power, using the same choice as RestartLevelCallback.
			this.transform.localPosition = this.originalPosition;
			this.power = PowerupType.NONE;

			if(Game.isSpeedrun()){
				this.power = Speedrun.avaliableMutators[Speedrun.settings.mutator];
			} else if(Game.isSinglePlayer() && LevelSelector.currentLevelMutator != 0 && Game.startedFrom == StartedFrom.DEFAULT) {
				this.power = Speedrun.avaliableMutators[LevelSelector.currentLevelMutator];
			} else {
				this.power = PowerupType.NONE;
			}

			// Restarting level while replaying should abort replay.
			if(Replay.playing) {
				Replay.stopPlayback();
			}
		}
		if(gameManager.gameplayState != GameManager.GameplayState.REPLAY){
			if (GameManager.firstInputReceived) {
				if(gameManager.gameplayState == GameManager.GameplayState.IN_GAME){
					motor.performFixedUpdate();
					
					// Flipped gravity (y not below 0) counts as not in the air, so wobble and wind
					// don't start while floating upward.
					if(!motor.grounded && motor.enabled && Physics.gravity.y < 0)
						timeInAir += Time.deltaTime;
					else
						timeInAir = 0;
					
					TransformInterpolation.addFixedUpdate(viewInterpolation, cameraRoot.transform);
				} else {
					TransformInterpolation.initTo(viewInterpolation, cameraRoot.transform);
				}
			} else 
				TransformInterpolation.initTo(viewInterpolation, cameraRoot.transform);
		} else {
			// During replay the motor is not stepped here, but interpolation samples and the air
			// timer still advance, so wobble and wind follow the replayed motion.
			TransformInterpolation.addFixedUpdate(viewInterpolation, cameraRoot.transform);
				
			if(!motor.grounded && motor.enabled && Physics.gravity.y < 0)
				timeInAir += Time.deltaTime;
			else
				timeInAir = 0;
		}
	}

	public void recordPosition() {
		// Records the replay pose: position, body yaw, camera pitch and this frame's forward input
		// after direction snapping (-1, ±0.707, 0 or 1).
		Replay.record(transform.position, transform.rotation.eulerAngles.y, rotationY, directionVector.z);
	}

	/// <summary>
	/// Candle secret. Looking at one candle for over a second commits a 0 (left) or 1 (right) into
	/// the six-slot ring and lights that candle's children for 2 s. When they go dark, the last six
	/// commits are compared with correctStack and a match activates the trigger.
	/// </summary>
	private void level180Secret(){
		if(Game.currentLevel == 180){
			RaycastHit hit;
			
			// No raycast happens while a lit candle's children are showing.
			if(turnOffTimestamp < 0){
				if(Physics.Raycast (characterView.playerCamera.transform.position, characterView.playerCamera.transform.forward, out hit, 100)){
					if(hit.collider.gameObject.name == "candleLeft"){
						// Only a change of candle restarts the one-second gaze timer. Looking at
						// anything else clears the pending choice.
						if(lastSecretHit != "candleLeft"){
							lastHit = hit.collider.gameObject;
							lastSecretHitTimestamp = Time.time;
							lastSecretHit = "candleLeft";
						}
					}
					else
					if(hit.collider.gameObject.name == "candleRight"){
						if(lastSecretHit != "candleRight"){
							lastHit = hit.collider.gameObject;
							lastSecretHitTimestamp = Time.time;
							lastSecretHit = "candleRight";
						}
					}
					else{
						lastSecretHitTimestamp = -1;
						lastSecretHit = "";
					}
				
				}
			}
			// The gaze has lasted over 1 s, so the choice is committed and the candle's children
			// are switched on.
			if(lastSecretHitTimestamp >= 0 && Time.time - lastSecretHitTimestamp > 1 && turnOffTimestamp < 0) {
				if(lastSecretHit == "candleLeft"){
					secretStack[secretIndex % 6] = 0;
					secretIndex++;
				}

				if(lastSecretHit == "candleRight"){
					secretStack[secretIndex % 6] = 1;
					secretIndex++;
				}
				
				for(int i = 0; i < lastHit.transform.childCount; ++i) {
					lastHit.transform.GetChild(i).gameObject.SetActive(true);
				}
				turnOffTimestamp = Time.time;
			}
			// Two seconds after lighting, the children switch off and the pending state clears, so
			// a new gaze can start.
			if(turnOffTimestamp >= 0 && Time.time - turnOffTimestamp > 2) {
				for(int i = 0; i < lastHit.transform.childCount; ++i) {
					lastHit.transform.GetChild(i).gameObject.SetActive(false);
				}
				//calculate number
				turnOffTimestamp = -1;
				lastHit = null;
				lastSecretHit =  "";
				lastSecretHitTimestamp = -1;
				string asdf = "";
				for(int ii = 0; ii < 6; ii++){
					asdf = asdf + secretStack[ii] + " ";
				}
				//check if stack is correct
				bool indeed = true;
				// Compares the last six commits, oldest first. With secretIndex 8, slots 2, 3, 4,
				// 5, 0, 1 are read against correctStack[0..5]. Fewer than six commits never match.
				if(secretIndex >= 6) {
					int j = 0;
					for(int i = secretIndex-6; i < secretIndex; ++i) {
						if(correctStack[j] != secretStack[i%6]){
							indeed = false;
							break;
						}
						j++;
					}
				} else {
					indeed = false;
				}
				if(indeed){
					GameObject.Find("secretTriggerYYY").GetComponentInChildren<TriggerObject>().activate();
				}
			}
		}
	}
 
	/// <summary>
	/// Runs in a fixed order. First comes visual state that updates regardless of focus: shadow
	/// overlay, roar trail, idle timer, freeze time, replay playback, hand effects and split
	/// sampling. Then, only with focus and no debug mouse capture, look input and one movement mode
	/// run. Shake, drunk blur, speed boost, fall wobble, level checks and the aiming trail follow.
	/// </summary>
	void Update() {

		// With the menu open nothing here runs, including freezeTime and the split sampling.
		if(Hud.showMenu) return;

		syncShadowWorldIntensity();

		// The trail turns on once roarVector is longer than 0.1 (squared 0.01). Only its emission
		// is switched off later; the object stays active.
		bool applyRoarTrail = motor.roarVector.sqrMagnitude > 0.01f;
		if(applyRoarTrail && !characterView.roarTrail.activeSelf)
			characterView.roarTrail.SetActive(true);

		ParticleSystem.EmissionModule trailEmdule = characterView.roarTrail.GetComponent<ParticleSystem>().emission;
		trailEmdule.enabled = applyRoarTrail;

		if(lastPosition != transform.position)
			lastActionTime = Time.time;
		lastPosition = transform.position;

		if (lastLocalEulerAngles != cameraRoot.transform.localEulerAngles)
			lastActionTime = Time.time;
		lastLocalEulerAngles = cameraRoot.transform.localEulerAngles;

		OneLiners.standingStill(Time.time - lastActionTime);

		// Outside replay the replay speed is forced back to 1.
		Replay.replaySpeed = gameManager.gameplayState == GameManager.GameplayState.REPLAY ? Replay.replaySpeed : 1;

		// Example: 0.25 s after freezeTimestamp the lerp factor is 0.5, so freezeRatio is about
		// 0.505. After 0.5 s it stays at 0.01.
		freezeRatio = freezeTimestamp < 0 ? 1 : Mathf.Lerp(1, 0.01f, (Time.time - freezeTimestamp) * 2);
		freezeTime += Time.deltaTime * freezeRatio;

		level180Secret();

		// In endless mode the environment object is moved to the player's X and Z every frame and
		// keeps its own height.
		if(Game.isEndless()) {
			// Instead of moving entire environment we could move all the sections inside of it independantly to player direction.
			// This way we could for example apply difficulty for sections that are far away from the player.
			Game.environment.transform.localPosition = new Vector3(transform.position.x, Game.environment.transform.localPosition.y, transform.position.z);
		}


		// check for hovering
		var animation = characterView.hands[CharacterView.selectedHand].GetComponentInChildren<Animation>();
		// Swaps the hand between idle and flying animations according to the sign of gravity.
		if(animation.IsPlaying("Idle") && Physics.gravity.y > 0){
			animation.Play("GravityFly", PlayMode.StopAll);
		}
		if(animation.IsPlaying("GravityFly") && Physics.gravity.y < 0){
			animation.Play("Idle", PlayMode.StopAll);
		}

		// Once per game session, after the win UI has faded in, replay playback restarts from the
		// beginning.
		if (gameManager.gameplayState == GameManager.GameplayState.FINISH_LEVEL && lastReplaySessionPlaybackFinishId != gameManager.gameSessionId && Hud.winUIFinishedFadingIn)  {
			lastReplaySessionPlaybackFinishId = gameManager.gameSessionId;
			Replay.playFromStart();
		}


		// While a finished level shows its replay, or in replay state, Replay.simulateStep drives
		// the player. With no recorded replay the player is parked at spawn.
		if(gameManager.gameplayState == GameManager.GameplayState.FINISH_LEVEL && Hud.winUIFinishedFadingIn || gameManager.gameplayState == GameManager.GameplayState.REPLAY) {
			if(Replay.replay == null) {
				this.transform.localPosition = originalPosition;
				this.transform.rotation = originalRotation;
			} else {
				Replay.simulateStep(this, Time.deltaTime);
			}
		}

		// Re-enables the selected hand every frame in case something switched it off.
		if(!characterView.hands[CharacterView.selectedHand].activeSelf) {
			characterView.hands[CharacterView.selectedHand].SetActive(true);
		}

		// Picks the hand effect for the current power. For most powers the on/off variant shows
		// whether gravity is flipped or the power's projectile or ghost exists.
		if(power == PowerupType.GRAVITY) {
			characterView.applyHandEffect (Physics.gravity.y < 0 ? HandEffect.GRAVITY_ON : HandEffect.GRAVITY_OFF);
		} else if(power == PowerupType.TELEPORT) {
			characterView.applyHandEffect (activeTeleportProjectile != null ? HandEffect.TELEPORT_ON : HandEffect.TELEPORT_OFF);
		} else if(power == PowerupType.SPLIT) {
			characterView.applyHandEffect (splitGhost != null ? HandEffect.SPLIT_ON : HandEffect.SPLIT_OFF);
		} else if(power == PowerupType.SPAWNING_PLATFORM) {
			characterView.applyHandEffect (activePlatformProjectile != null ? HandEffect.SPAWN_ON : HandEffect.SPAWN_OFF);
		} else if(power == PowerupType.FLIP) {
			characterView.applyHandEffect (HandEffect.SHADOW_ON);
		} else if(power == PowerupType.ROCKET) {
			characterView.applyHandEffect (HandEffect.GRAVGUN_ON);
		} else if (power == PowerupType.ROAR) {
			characterView.applyHandEffect (HandEffect.ROAR_ON);
		} else {
			characterView.applyHandEffect (HandEffect.OFF);
		}

		// Post effects are switched by quality level: SSAO from the level named SeumNormal up,
		// SMAA from SeumUltra up.
		characterView.playerCamera.GetComponent<SSAOPro>().enabled = UnityUtils.checkQualityLevelMoreOrEqual("SeumNormal");
		characterView.playerCamera.GetComponent<Smaa.SMAA>().enabled = UnityUtils.checkQualityLevelMoreOrEqual("SeumUltra");

		// Recording split positions.
		if(!splitTransitionInProgress && splitGhost != null && Time.time - splitFrameLastSampleTimestamp > STICKING_TIME) {
			splitFrameLastSampleTimestamp = Time.time;
			
			int idx = splitFrameCounter++;
			if(splitFrameCounter + 1 < splitFrameRecords.Length) {
				splitFrameRecords[idx].position = this.transform.position;
				splitFrameRecords[idx].rotationX = this.transform.rotation.eulerAngles.y;
				splitFrameRecords[idx].rotationY = rotationY;
			} else {
				splitRewind();
			}
		}
 
		// Without focus, or while the debug HUD captures the mouse, everything below is skipped
		// for this frame.
		if (!Game.inFocus || DebugHud.isCapturingMouse()) return;
 
		// Look input and the base FOV apply only while playing or aiming, not after finishing,
		// failing or in replay.
		if(gameManager.gameplayState != GameManager.GameplayState.FINISH_LEVEL && gameManager.gameplayState != GameManager.GameplayState.FAIL_LEVEL && gameManager.gameplayState != GameManager.GameplayState.REPLAY && gameManager.gameplayState != GameManager.GameplayState.SPEEDRUN_DONE) {
			handleMouseLook();
			characterView.applyFov(GameSettings.settings.fov);
		}

		// Camera tilt
		if(gameManager.gameplayState == GameManager.GameplayState.FAIL_LEVEL || gameManager.gameplayState == GameManager.GameplayState.START_LEVEL_AIM) {
			tiltCamera(0);
		} else if(gameManager.gameplayState == GameManager.GameplayState.IN_GAME || gameManager.gameplayState == GameManager.GameplayState.FAIL_LEVEL || gameManager.gameplayState == GameManager.GameplayState.FINISH_LEVEL || gameManager.gameplayState == GameManager.GameplayState.REPLAY) {
		
			// Path following disables the motor and moves the transform directly. When
			// followPathUpdate clears followPath the teleport lands, with a shake, a sound and a
			// plate refresh.
			if (followPath != null) {
				this.motor.enabled = false;
				followPathUpdate();
				if(followPath == null) {

					shakeScreen(0.5f, 0.2f);
					AudioManager.play2DSound(AudioManager.sounds2D.teleport);
					characterView.changePlate(power);

					//if teleport was used against the wall, we need to deactivate it so we don't stick to the wall afterwards
					if(teleportSignalNormal != Vector3.zero && teleportSignalNormal.y < 0.01f)
					{
						// A non-zero normal with y under 0.01 means a wall or ceiling. The stick
						// timer started here makes the stick branch hold the player with zero
						// velocity before the fall.
						stickedToWallTime = Time.time;
						teleportSignalNormal = Vector3.zero;
						motor.enabled = false;
						motor.SetVelocity(Vector3.zero);
					}
				}
			}
			else if(splitTransitionInProgress) {
				// Rewind length grows with split duration. Example: a 2 s split gives Lerp(0.2,
				// 0.75, 0.4) = 0.42 s. From 5 s up it stays at 0.75 s.
				float offset = Time.time - splitTransitionStarted;
				float delta = splitTransitionStarted - splitStarted;
				float maximumTime = Mathf.Lerp(0.2f, 0.75f, delta * 0.2f);
				
				if(offset < maximumTime) {
					float fraction = (Time.time - splitTransitionStarted) / maximumTime;
					this.motor.enabled = false;
					
					// Records play newest first. At fraction 0 the record read is
					// splitFrameCounter-1, the pose splitRewind stored; near fraction 1 it is
					// record 0, the split start. Example: 40 records at fraction 0.5 give
					// frameIndex1 20 and intraFrameFraction 0, reading records 19 and 18.
					int frameIndex1 = (int)(splitFrameCounter * fraction);
					int frameIndex2 = Mathf.Min(frameIndex1+1, splitFrameCounter-1);
					float intraFrameFraction = splitFrameCounter* fraction - frameIndex1;

					var frame1 = splitFrameRecords[splitFrameCounter-1-frameIndex1];
					var frame2 = splitFrameRecords[splitFrameCounter-1-frameIndex2];
					
					this.transform.position = Vector3.Lerp(frame1.position, frame2.position, intraFrameFraction);
					this.transform.rotation = Quaternion.Slerp(Quaternion.Euler(0, frame1.rotationX, 0), Quaternion.Euler(0, frame2.rotationX, 0), intraFrameFraction);
					// Pitch is applied negated, as in handleMouseLook, and rotationY is updated so
					// look input resumes from the rewound pitch.
					cameraRoot.transform.localRotation = Quaternion.Slerp(Quaternion.Euler(-frame1.rotationY, 0, 0), Quaternion.Euler(-frame2.rotationY, 0, 0), intraFrameFraction);
					rotationY = Mathf.LerpAngle(frame1.rotationY, frame2.rotationY, intraFrameFraction);
				} else if(offset < maximumTime + 0.3f) {
					this.motor.enabled = false;
					this.transform.position = splitFrameRecords[0].position;
					characterView.weaponCamera.GetComponent<GhostOverlayEffect>().intensity = 1-(offset - maximumTime) / 0.3f;

					if(!mergeSoundPlayed) {
						AudioManager.play2DSound(AudioManager.sounds2D.split);
						AudioManager.stopGhostlyAmbientSound();
						AudioManager.stop2DSound(AudioManager.sounds2D.rewind);
						mergeSoundPlayed = true;
					}
				} else {
					// The split ends: the ghost is destroyed, velocity is zeroed and the motor is
					// re-enabled, so the player starts still at the split point.
					Destroy(splitGhost);
					splitGhost = null;
					motor.SetVelocity(Vector3.zero);
					this.motor.enabled = true;
					splitTransitionStarted = float.MinValue;
					splitTransitionInProgress = false;
					characterView.weaponCamera.GetComponent<GhostOverlayEffect>().intensity = 0;
					mergeSoundPlayed = false;
				}

				// During a rewind, hand input still runs in play, but movement input doesn't.
				if(gameManager.gameplayState == GameManager.GameplayState.IN_GAME) {
					handleHandInput();
				}
			} else if(stickedToWallTime != -1) {
				// For the first STICKING_TIME the motor stays disabled, holding the player in
				// place. For the next STICKING_FALL_TIME the motor runs with maxFallSpeed scaled
				// by stickingFallCurve. After 0.15 s in total the cap is restored and sticking
				// ends. Example: 0.1 s in, tt is 0.05 and the curve is sampled at 0.5.
				float stickingTime = Time.time - stickedToWallTime;
				if(stickingTime > STICKING_TIME){

					if(stickingTime < STICKING_TIME + STICKING_FALL_TIME){
						this.motor.enabled = true;
						float tt = stickingTime-STICKING_TIME;
						float curveValue = stickingFallCurve.Evaluate(tt/STICKING_FALL_TIME);
						motor.movement.maxFallSpeed = curveValue*maxFallSpeed;
					} else {
						stickedToWallTime = -1;
						motor.movement.maxFallSpeed = maxFallSpeed;
					}
				}

				// A deferred in-air teleport fires once 0.2 s have passed since the last teleport.
				if(teleportActivatedInAir && Time.time - teleportedInAirTime > 0.2f) {
					shootTeleportProjectileInAir();
				}

				if(gameManager.gameplayState == GameManager.GameplayState.IN_GAME) {
					handleHandInput();
					handleInput();
				}
			}
			else {
				// Normal mode: the motor is always enabled here, and input and walk sound run.
				this.motor.enabled = true;
				
				if(teleportActivatedInAir && Time.time - teleportedInAirTime > 0.2f) {
					shootTeleportProjectileInAir();
				}

				if(gameManager.gameplayState == GameManager.GameplayState.IN_GAME) {
					handleHandInput();
					handleInput();
				}

				updateWalkSound();
			}
		}

		// Shake is a random rotation. Its size is shakeImpactVelocity scaled by a curve that falls
		// from 1 at the start to 0 at the end of shakeInterval, and it is skipped during slow
		// time. Random.insideUnitSphere gives up to one unit per axis, used as degrees. Example:
		// impact 0.5 gives at most half a degree per axis at the start.
		AnimationCurve shakeCurve = new AnimationCurve(new Keyframe(0, 1, -2.713226f, -2.713226f), new Keyframe(1, 0, -0.02366515f, -0.02366515f));
		float timeSinceShake = Time.time - shakeTimestamp;
		float maximumShakeAmmount = 1f;
		
		if(shakeTimestamp > 0 && timeSinceShake < shakeInterval && slowTimeTimestamp < 0) {
			float fraction = timeSinceShake / shakeInterval;
			Vector3 randomPosition = Random.insideUnitSphere * maximumShakeAmmount * shakeImpactVelocity * shakeCurve.Evaluate(fraction);
			shakeRotation = Quaternion.Euler(randomPosition.x, randomPosition.y, randomPosition.z);
		} else {
			shakeRotation = Quaternion.identity;
		}

		float timeSinceBeer = Time.time - beerPickedUpTime;
		// Blur follows drunkBlurCurve for 2.5 s after the last beer; outside that window both blur
		// effects are switched off.
		if(beerPickedUpTime > 0 && timeSinceBeer < drunkennessDuration) {
			float beerFraction = timeSinceBeer / drunkennessDuration;
			float blurValue = drunkBlurCurve.Evaluate(beerFraction);
			characterView.motionBlur.blurAmount = blurValue;
			characterView.gaussianBlur.Amount = blurValue * 0.7f;
		}
		else {
			characterView.motionBlur.enabled = false;
			characterView.gaussianBlur.enabled = false;
		}

		if(speedUpSeconds > 0){
			if(Game.isEndless()){
				motor.speedBoostRatio = ENDLESS_SPEEDUP_STRENGTH;
			}
			else{
				motor.speedBoostRatio = WORKSHOP_SPEEDUP_STRENGTH;
			}
			speedUpSeconds -= Time.deltaTime;
		}
		else{
			motor.speedBoostRatio = 1f;
		}


		// Wind fades in after 2.1 s in the air or while the roar blur is active. It fades out only
		// in the no-wobble branch and only when the roar blur is zero.
		if(timeInAir > 2.1f || characterView.radialBlurStrengthRoar > 0) {
			AudioManager.fadeIn2DSound(AudioManager.sounds2D.wind, true);
		}

		// After 1.5 s in the air the hand sways. X follows the sine of a phase advancing 10 rad/s
		// around the cached X. The amplitude reaches its 0.01 cap after one second. Vertical
		// cosine sway with random phase jitter is added only after 3 s. Radial blur is
		// timeInAir-1.5, full at 2.5 s, and zero while a deferred teleport is pending.
		if(timeInAir > minTimeToWobble  && gameManager.gameplayState == GameManager.GameplayState.IN_GAME) {
			float newPositionX = Mathf.Sin(timeWobbling)*wobbleAmplitudeMagnifier;
			timeWobbling +=Time.deltaTime*10;
			wobbleAmplitudeMagnifier += Time.deltaTime*0.01f;
			
			if(wobbleAmplitudeMagnifier > 0.01f) wobbleAmplitudeMagnifier = 0.01f;
			
			newPositionX += originalHandPositionX;
			float currentY = characterView.hands[CharacterView.selectedHand].transform.localPosition.y;
			float newPositionY = Mathf.Cos(timeWobbling + Random.Range(0f, 1f))*wobbleAmplitudeMagnifier;
			newPositionY += currentY;
			if(timeInAir < 3) {
				characterView.hands[CharacterView.selectedHand].transform.localPosition = new Vector3(newPositionX, currentY,originalHandPositionZ);
			} else {
				characterView.hands[CharacterView.selectedHand].transform.localPosition = new Vector3(newPositionX, newPositionY,originalHandPositionZ);
			}

			characterView.radialBlurStrengthWobble = teleportActivatedInAir ? 0 : Mathf.Min(1f, (timeInAir-1.5f)); 
		}
		else {
			timeWobbling = 0;
			characterView.radialBlurStrengthWobble = 0;

			if(characterView.radialBlurStrengthRoar <= 0) {
				AudioManager.fadeOut2DSound(AudioManager.sounds2D.wind);
			}
		}

		// Lower plane for "The Way Down" level.
		if(!motor.grounded && Game.currentLevel == 136 && this.transform.position.y < -150) {
			if(Game.isSpeedrun()) {
				gameManager.killPlayer(null, false);
			} else {
				Game.startLevel(149);
			}
		}

		if (Game.isEndless() && this.transform.position.z > metersRunned) {
			metersRunned = this.transform.position.z;
		}

		// A hand switch re-caches the resting X/Z of the new hand, so wobble sways around the
		// right spot.
		if (lastFrameHand != CharacterView.selectedHand) {
			lastFrameHand = CharacterView.selectedHand;
			originalHandPositionX = characterView.hands[lastFrameHand].transform.localPosition.x;
			originalHandPositionZ = characterView.hands[lastFrameHand].transform.localPosition.z;
			characterView.changePlate(power);
		}
		// With drunk mode on and the related taunt found, a beer is drunk every frame. This keeps
		// the timer at zero and selects the second blur curve.
		if(GameSettings.settings.drunkMode && Accounts.current.levels[LevelMetadata.HELLIKU_DRUNK_MODE].tauntFound) {
			beerPickedUpTime = Time.time;
			drinkBeer();
		}
		updateHandEquiped();

		// While slow time is active, the slow-time signal is 0.04, or 0.06 with a platform
		// projectile out; otherwise it is 1.
		if(slowTimeTimestamp > 0) {

			Game.slowTimeModifierSignal = activePlatformProjectile == null ? 0.04f : 0.06f;

		} else {
			Game.slowTimeModifierSignal = 1;
		}

		//set up projectile trail
		float inset = 1;
		
		Vector3 trailLineCenter = characterView.middleShootLine.transform.position;
		Vector3 rayStart = characterView.attractorShootLine.transform.position;
		
		Vector3 trailLineStart = Vector3.Lerp(trailLineCenter, rayStart, distanceFromWallToRightRatio);
		Vector3 camFow = characterView.playerCamera.transform.forward;
		Vector3 camRight = characterView.playerCamera.transform.right;
		
		float XZZYRATIO = Vector3.Dot(camFow.normalized,Vector3.up);
		float picestandTRUEMAGIC = 0.225f;
		if(XZZYRATIO < -0.85f){
			picestandTRUEMAGIC *= Mathf.Pow((1f + XZZYRATIO)/0.15f, 2f);
		}
		Vector3 trailLineEnd = ((camFow + Vector3.up*picestandTRUEMAGIC - camRight*0.008f*distanceFromWallToRightRatio).normalized) * 25 * inset;

		if(characterView.trail) {
			characterView.trail.GetComponent<ProjectileTrail>().trailStartTime = Time.time;
			
			Vector3 trailImpactPosition = Vector3.zero;
			Vector3 trailImpactNormal = Vector3.up;
			bool shouldShow = true;
			// While teleport aiming is held, the preview is scaled by the same in-air speed factor
			// as shootTeleportProjectileInAir. At 3 in-air teleports it is hidden.
			if (power == PowerupType.TELEPORT && player.GetButton(5)){
				trailLineEnd *= 1f/((motor.teleportsUsedInAir * 0.5f) + 1);
				if(motor.teleportsUsedInAir >= 3){
					shouldShow = false;
				}
			}
			float updateModifier = 1f;
			
			// Platform aiming uses 0.75, the same updateModifier that doFire2 gives the platform
			// projectile.
			if(power == PowerupType.SPAWNING_PLATFORM && player.GetButton(5)) {
				updateModifier = 0.75f;
			}

			// Fills characterView.path with the predicted arc and returns whether it hit
			// something; the impact point and normal place the hit marker.
			bool pathCutOff = Projectile.generatePath(characterView.path, trailLineStart, trailLineEnd, updateModifier, this.gameObject, false, out trailImpactPosition, out trailImpactNormal);
			// The trail and marker show only during slow-time aiming.
			bool pathRequested = slowTimeTimestamp > 0 && shouldShow;
			characterView.trailHit.SetActive(pathCutOff && pathRequested);
			
			if(pathCutOff) {
				characterView.trailHit.transform.localScale = Vector3.one * 2;
				characterView.trailHit.transform.position = trailImpactPosition;
				characterView.trailHit.transform.rotation = Quaternion.LookRotation(trailImpactNormal);
			}

			characterView.trail.SetActive(pathRequested);
		}
	}
 
	/// <summary>
	/// Position blends between fixed-step samples, so the view moves smoothly between physics
	/// steps, while rotation follows the camera root directly.
	/// </summary>
	void LateUpdate(){
		//View is interpolated
		characterView.transform.position = TransformInterpolation.interpolatePosition(viewInterpolation);

		//Rotation should be excluded from interpolation
		characterView.transform.rotation = cameraRoot.transform.rotation;
	}
 
	/// <summary>
	/// Tests whether a standing character capsule at position would overlap anything except trigger
	/// colliders and the CharacterCollision and Projectile layers. The end points sit half the
	/// height plus skin width above and below, and the radius includes the skin width. It returns
	/// true on overlap.
	/// </summary>
	bool checkCharacterCapsule(Vector3 position) {
		int layerMask = ~((1 << LayerMask.NameToLayer("CharacterCollision")) | (1 << LayerMask.NameToLayer("Projectile")));
		Vector3 vertical = Vector3.up * (characterController.height * 0.5f + characterController.skinWidth);
		Vector3 point1 = position - vertical;
		Vector3 point2 = position + vertical;
		return Physics.CheckCapsule(point1, point2, (characterController.radius + characterController.skinWidth), layerMask, QueryTriggerInteraction.Ignore);
	}

	/// <summary>
	/// Starts a teleport along a recorded projectile path. Optionally, the path is trimmed until
	/// its end point fits the character. The follow time then starts at the point nearest the
	/// player rather than at the first point.
	/// </summary>
	public void startFollowingPath(Path path, bool trimToEmptyPosition) {
		Vector3[] offsetsToTest = {
			new Vector3(0, characterController.height * 0.5f, 0), // Try first with head
			new Vector3(0, 0, 0), // Try center
			new Vector3(0, -characterController.height * 0.5f, 0) // Try feet
		};
		if(trimToEmptyPosition) {
			bool foundEmptyPosition = false;
			// Walks back from the end. The last point is tested with head, centre and feet offsets
			// in that order. If all three overlap, the point is dropped and the new last point is
			// tried. An emptied path ends the loop, and followPathUpdate then finishes at once.
			while(path.count > 0 && !foundEmptyPosition) {
				foreach(var offset in offsetsToTest) {
					if(!checkCharacterCapsule(path.points[path.count-1].position + offset)) {
						// Success, found empty place for this offset.
						followPathOffset = offset;
						foundEmptyPosition = true;
						break;
					}
				} 
				if(!foundEmptyPosition) {
					// Fail, pull end target closer.
					path.count -= 1;
				}
			}
		}
		followPath = path;
		followPathTime = 0;
		currentIndex = 0;
		
		// Picks the point closest to the current position (by squared distance) as the starting
		// time and index.
		float bestSampleOffsetNorm = float.MaxValue;
		for(uint i = 0; i < followPath.count; ++i) {
			float sampleOffset = Vector3.SqrMagnitude(followPath.points[i].position - this.gameObject.transform.position);
			if(sampleOffset < bestSampleOffsetNorm) {
				bestSampleOffsetNorm = sampleOffset;
				followPathTime = followPath.points[i].timeStamp - followPath.points[0].timeStamp;
				currentIndex = i;
			}
		}
	}

	/// <summary>
	/// Table read by sampleArray for the teleport radial blur, which uses one minus each entry.
	/// </summary>
	static float[] curveSamples = {0.97f
		, 0.965f
		, 0.955f
		, 0.95f
		, 0.945f
		, 0.935f
		, 0.93f
		, 0.92f
		, 0.915f
		, 0.905f
		, 0.895f
		, 0.885f
		, 0.875f
		, 0.87f
		, 0.855f
		, 0.85f
		, 0.835f
		, 0.82f
		, 0.81f
		, 0.795f
		, 0.775f
		, 0.765f
		, 0.76f
		, 0.745f
		, 0.735f
		, 0.72f
		, 0.715f
		, 0.705f
		, 0.69f
		, 0.68f
		, 0.67f
		, 0.665f
		, 0.65f
		, 0.64f
		, 0.62f
		, 0.615f
		, 0.6f
		, 0.585f
		, 0.575f
		, 0.57f
		, 0.555f
		, 0.55f
		, 0.535f
		, 0.525f
		, 0.51f
		, 0.505f
		, 0.485f
		, 0.475f
		, 0.465f
		, 0.455f
		, 0.45f
		, 0.435f
		, 0.425f
		, 0.415f
		, 0.405f
		, 0.395f
		, 0.385f
		, 0.375f
		, 0.365f
		, 0.36f
		, 0.35f
		, 0.34f
		, 0.33f
		, 0.32f
		, 0.31f
		, 0.305f
		, 0.295f
		, 0.29f
		, 0.285f
		, 0.27f
		, 0.265f
		, 0.26f
		, 0.25f
		, 0.245f
		, 0.24f
		, 0.23f
		, 0.23f
		, 0.22f
		, 0.215f
		, 0.2f
		, 0.195f
		, 0.19f
		, 0.185f
		, 0.175f
		, 0.17f
		, 0.165f
		, 0.155f
		, 0.15f
		, 0.14f
		, 0.135f
		, 0.13f
		, 0.13f
		, 0.125f
		, 0.12f
		, 0.115f
		, 0.115f
		, 0.11f
		, 0.105f
		, 0.105f
		, 0.1f
		, 0.1f
		, 0.095f
		, 0.09f
		, 0.09f
		, 0.085f
		, 0.085f
		, 0.08f
		, 0.075f
		, 0.075f
		, 0.075f
		, 0.07f
		, 0.065f
		, 0.065f
		, 0.065f
		, 0.06f
		, 0.06f
		, 0.055f
		, 0.055f
		, 0.05f
		, 0.05f
		, 0.05f
		, 0.05f
		, 0.05f
		, 0.045f
		, 0.045f
		, 0.045f
		, 0.045f
		, 0.04f
		, 0.04f
		, 0.04f
		, 0.04f
		, 0.04f
		, 0.04f
		, 0.035f
		, 0.04f
		, 0.035f
		, 0.035f
		, 0.035f
		, 0.035f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.03f
		, 0.035f
		, 0.035f
		, 0.035f
		, 0.04f
		, 0.045f
		, 0.05f
		, 0.055f
		, 0.065f
		, 0.07f
		, 0.08f
		, 0.095f
		, 0.1f
		, 0.115f
		, 0.13f
		, 0.15f
		, 0.165f
		, 0.19f
		, 0.21f
		, 0.23f
		, 0.255f
		, 0.27f
		, 0.295f
		, 0.335f
		, 0.37f};

	/// <summary>
	/// Reads floatArray as a curve over 0..1 with linear interpolation between entries and returns
	/// one minus the result. percent is clamped. Example: {0.9, 0.5, 0.1} at 0.75 gives sampleF
	/// 1.5, Lerp(0.5, 0.1, 0.5) = 0.3, and the result is 0.7. At percent 1 the last entry is used
	/// alone.
	/// </summary>
	public static float sampleArray(float[] floatArray, float percent) {
		float sampleF = (Mathf.Clamp01(percent)*(floatArray.Length-1));
		int sample = (int) sampleF;
		if(sample + 1 < floatArray.Length) {
			return 1-Mathf.Lerp(floatArray[sample], floatArray[sample+1], (sampleF - sample));
		} else {
			return 1-floatArray[sample];
		}
	}

	/// <summary>
	/// Moves the player along the path each frame. Zero or one point ends the follow at once.
	/// Otherwise, time advances faster than real time and position is interpolated between the two
	/// points around the current time.
	/// </summary>
	void followPathUpdate() {
		var points = followPath.points;
		
		if(followPath.count == 0) {
			finishFollowPath();
			return;
		} else if(followPath.count == 1) {
			this.transform.position = points[0].position + followPathOffset;
			finishFollowPath();
			return;
		}

		// Playback speed is max(3 × duration, 1.5). A 1 s path advances 3 path-seconds per second
		// and takes 1/3 s; a 0.2 s path advances 1.5 per second and takes about 0.13 s. No path
		// takes longer than 1/3 s.
		float time = (points[(int)(followPath.count-1)].timeStamp - points[0].timeStamp);
		float timeIncrement = Mathf.Max(time*3, 1.5f);
		followPathTime +=  Time.deltaTime * timeIncrement;

		float timePercent = followPathTime / time;
		characterView.radialBlurStrengthTeleport = sampleArray(curveSamples, timePercent);

		// At or past the end, the player snaps to the last point plus offset and the follow ends.
		if(followPathTime >= time) {
			this.transform.position = points[(int)(followPath.count-1)].position + followPathOffset;
			finishFollowPath();
			return;
		}

		float followTimeStamp = followPathTime + points[0].timeStamp;

		// Advances to the first point later than the follow time, keeping the index below count.
		// Example: timestamps 0, 0.1, 0.2 and follow time 0.15 stop at index 2 and lerp halfway
		// between points 1 and 2.
		while(points[currentIndex].timeStamp <= followTimeStamp && currentIndex + 1 < followPath.count) {
			currentIndex++;
		}
		if (currentIndex > 0) {
			float lerpVal = (followTimeStamp - points[currentIndex-1].timeStamp)/(points[currentIndex].timeStamp - points[currentIndex-1].timeStamp);
			this.transform.position = Vector3.Lerp(points[currentIndex-1].position, points[currentIndex].position, lerpVal) + followPathOffset;
		} else {
			this.transform.position = points[currentIndex].position + followPathOffset;
		}
	}

	/// <summary>
	/// Clearing followPath is the signal Update uses to run the landing effects.
	/// </summary>
	void finishFollowPath() {
		followPath = null;
		characterView.radialBlurStrengthTeleport = 0;
	}

	// Achievements
	float ballerinaCounter;
	int ballerinaMultipler;
	public int ballerinaScore;
	public int ballerinaHellikuScore;
	public static int hellikuHeadbangDestroyed = 0;
	float headbangDownTimestamp;
	float headbangUpTimestamp;
	/// <summary>
	/// Yaw summed since the last counted swing; its sign gives the swing direction.
	/// </summary>
	float swimLikeFishInputSum;
	const float swimLikeFishStartingLength = 5f;
	const float swimLikeFishLength = 10f;
	const float swimLikeFishMaxLength = 125f;
	/// <summary>
	/// Seconds without yaw-plus-move input; after 0.2 s the swing run ends.
	/// </summary>
	float restingTimeSum;
	int swimLikeFishSwingCount;
	bool lastSwingDirection;
	public float swimTime;
	float startedSwimmingTimestamp = -1;

	// Vertical look helper
	const float helperYAxisMovingDelayDuration = 0.25f;
	const float helperYAxisReturnDelayDuration = 0.75f;
	const float helperYAxisSnapSpeed = 7f;
	const float helperYAxisSnapSpeedSlow = 2f;
	const float helperYAxisSnapSpeedFast = 10f;
	const float helperAxisMoveSpeed = 5f;
	const int returnFromTop = 1;
	const int returnFromBot = 2;
	int returnYToCenter;
	float helperYAxisMovingDelay;
	float helperYAxisReturnDelay;
	float originalFOV;
	float originalSensitivity;
	float timeOnEdge;
	/// <summary>
	/// Multiplies vertical look input; with 1 pitch follows the mouse, with 0 it would stay fixed.
	/// </summary>
	int canRotateY = 1;

	/// <summary>
	/// Applies mouse yaw to the body and accumulated pitch to the camera root, and checks the
	/// look-based achievements (spins, headbang, fish swim) on the way. Sensitivity drops to 30%
	/// while slow time is active.
	/// </summary>
	void handleMouseLook() {
		float mouseX = player.GetAxis(2);
		float mouseY = player.GetAxis(3);
		float modifierX = GameSettings.settings.mouseSensitivity;
		float modifierY = GameSettings.settings.mouseSensitivity;
		if(slowTimeTimestamp > 0) {
			modifierX*=0.3f;  
			modifierY*=0.3f;  
		}
		rotationX = mouseX * modifierX;
		this.transform.Rotate (0, rotationX, 0);

		//big achievement check
		if(gameManager.gameplayState == GameManager.GameplayState.IN_GAME) {
			//balerina award
			if(!motor.grounded && power != PowerupType.GRAVITY && power != PowerupType.ROAR) {
				ballerinaCounter += rotationX;
				if(Mathf.Abs(ballerinaCounter) > 360) {
					ballerinaCounter -= Mathf.Sign(ballerinaCounter) * Mathf.Abs(ballerinaCounter);
					ballerinaMultipler++;
					ballerinaScore++;
					GameObject ropeObject = GameObject.Find("rope");
					if(ropeObject != null)
					{
						if(motor.movement.lastHitGround == ropeObject) {
							ballerinaHellikuScore++;
							Debug.Log(ballerinaHellikuScore);
						}
					}
					if(ballerinaMultipler <= 1) {
						Hud.postAnnouncement(Strings.UI.ballerina + "!");
					} else {
						Hud.postAnnouncement(Strings.UI.ballerina + " " + ballerinaMultipler.ToString() + "X!");
					}
					Hud.isBallerinaOverlayVisible = true;
					Hud.ballerinaOverlayTime = 0;
					SeumSteam.saveAchievement("Balerina");
				}
			} else {
				ballerinaCounter = 0;
				ballerinaMultipler = 0;
			}
		}

		// Pitch uses the vertical modifier from settings and canRotateY, then is clamped to the
		// limits.
		rotationY += mouseY * modifierY * GameSettings.settings.mouseLookModifierY*canRotateY;
		rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);

		//unkross
		if(player.GetButton(25)){
			rotationY = Mathf.MoveTowards(rotationY, 0, Time.deltaTime*500);
		}

		//headbang
		Hud.isSwimLikeFishOverlayVisible = false;
		if(gameManager.gameplayState == GameManager.GameplayState.IN_GAME) {
			// A headbang is looking above 75 then below 10 quickly. The up phase must be shorter
			// than slowTimeResourceActivateLevel (0.4) seconds and the drop under 0.12 s. Example:
			// previous down at 9.7, last up at 10.0 and now 10.1 pass (0.3 and 0.1).
			if(rotationY > 75) {
				headbangUpTimestamp = Time.time;
			}
			else if(rotationY < 10) {
				if(headbangUpTimestamp > headbangDownTimestamp) {
					float spendUp = headbangUpTimestamp - headbangDownTimestamp;
					float spendDown = Time.time - headbangUpTimestamp;
					if(spendUp < FPSInputController.slowTimeResourceActivateLevel && spendDown < 0.12f) {
						Hud.postAnnouncement(Strings.UI.headbang + "!!!");
						// The headbang fires a fireball from above the camera. The renamed
						// projectile is reported for self-destruct under the legacy rule name.
						Projectile proj = Projectile.shoot(this.gameObject, projectile, characterView.playerCamera.transform.position + Vector3.up * characterController.height * FPSInputController.slowTimeResourceActivateLevel + characterView.playerCamera.transform.forward * 0.3f, this.transform.position, characterView.playerCamera.transform.forward);
						proj.name = "HeadbangProjectile";
						//this is not a typo, had to rename to keep backwards compatibility
						CollisionRule.reportCollision("HeadbnagProjectileSelfdestruct", proj.gameObject, proj.gameObject, proj.transform.position, Vector3.up, 0, true);
						Hud.isHeadbangOverlayVisible = true;
						SeumSteam.saveAchievement("headbanger");
					}
				}
				headbangDownTimestamp = Time.time;
			}

			// Fish swimming is yaw swings while moving. The first swing needs over 5 degrees; each
			// later swing must reverse direction with over 10 degrees. The run resets once the sum
			// reaches 125 degrees, the pitch passes 35 degrees, or 0.2 s pass without input. Long
			// runs add their time to swimTime.
			if(rotationX != 0 && motor.inputMoveDirection != Vector3.zero) {
				swimLikeFishInputSum += rotationX;
				
				if(swimLikeFishSwingCount < 1 && Mathf.Abs(swimLikeFishInputSum) > 5) {
					swimLikeFishSwingCount++;
					lastSwingDirection = swimLikeFishInputSum > 0;
					swimLikeFishInputSum = 0;
					
					restingTimeSum = 0;

					startedSwimmingTimestamp = Time.time;
				}
				else if (isDiferentFromLastSwingDirection(swimLikeFishInputSum) && Mathf.Abs(swimLikeFishInputSum) > 10) {
					swimLikeFishSwingCount++;
					swimLikeFishInputSum = 0;

					lastSwingDirection = !lastSwingDirection;
					restingTimeSum = 0;
				}
			
				if(Mathf.Abs(swimLikeFishInputSum) >= swimLikeFishMaxLength || Mathf.Abs(rotationY) > 35) {
					if(swimLikeFishSwingCount > 14) {
						swimTime += Time.time - startedSwimmingTimestamp;
					}
					swimLikeFishInputSum = 0;
					swimLikeFishSwingCount = 0;
				}
			} else {
				restingTimeSum += Time.deltaTime;
				if(restingTimeSum > 0.2f) {
					if(swimLikeFishSwingCount > 7) { 
						swimTime += Time.time - startedSwimmingTimestamp;
					}

					swimLikeFishInputSum = 0;
					swimLikeFishSwingCount = 0;
				}
			}

			// The announcement and achievement repeat on every frame while at least 7 swings are
			// counted.
			if(swimLikeFishSwingCount >= 7) {
				Hud.postAnnouncement(Strings.UI.salmon + "!");
				Hud.isSwimLikeFishOverlayVisible = true;
				SeumSteam.saveAchievement("Fish");
			}
		}

		//finalize
		cameraRoot.transform.localEulerAngles = new Vector3(-rotationY, 0, 0);
	}

	bool isDiferentFromLastSwingDirection(float newInputSum) {
		return lastSwingDirection != (newInputSum > 0);
	}

	/// <summary>
	/// Moves current toward target by at most movement, never overshooting. Example: current 0,
	/// target 5 and movement 2 give 2; current 4.5 gives 5.
	/// </summary>
	private float scalarMoveWithSpeed (float current, float target, float movement)
	{
		float diff = target - current;
		if (diff == 0)
			return target;
		float dist = Mathf.Abs(diff); 
		return current + diff / dist * Mathf.Min(movement, dist);
	}

	/// <summary>
	/// Static running sum of squared raw movement input; reset on restart.
	/// </summary>
	public static float hellikuInputMovement = 0;
	/// <summary>
	/// The eight compass directions that movement input is snapped to, each of length 1.
	/// </summary>
	static Vector3[] availableDirections = {
		new Vector3(1, 0, 1).normalized,
		new Vector3(-1, 0, 1).normalized,
		new Vector3(1, 0, -1).normalized,
		new Vector3(-1, 0, -1).normalized,
		new Vector3(-1, 0, 0).normalized,
		new Vector3(1, 0, 0).normalized,
		new Vector3(0, 0, -1).normalized,
		new Vector3(0, 0, 1).normalized
	};

	/// <summary>
	/// This frame's movement input after snapping; recordPosition stores its Z.
	/// </summary>
	private Vector3 directionVector = Vector3.zero;
	/// <summary>
	/// Turns stick or keys into motor input snapped to eight directions, plus jump timing. It also
	/// derives hand lean, edge head lift, roll tilt and the speed-based camera pitch and FOV.
	/// </summary>
	void handleInput() {
		float targetTiltAngle = 0;
		// Jump is reset then set from action 8 held, so it is true exactly while the button is
		// down.
		motor.inputJump = false;
 
		directionVector = new Vector3(player.GetAxis(0), 0, player.GetAxis(1));
		
		if(directionVector.z > 0) {
			hellikuBackwards = false;
		}
		
		// Added before snapping, so analog magnitude still counts here.
		hellikuInputMovement += directionVector.sqrMagnitude;

		// The direction with the highest dot product wins. The best score starts at 0, and any
		// non-zero input has a positive dot with some direction. Example: (0.3, 0, 0.9) scores
		// 0.949 on (0, 0, 1) and 0.894 on the forward-right diagonal, so it becomes straight
		// forward. Snapping makes the length 1.
		if (directionVector != Vector3.zero) {
			float bestDirectionNorm = 0;
			Vector3 myDirectionNorm = directionVector.normalized;
			foreach (Vector3 candidateDirection in availableDirections) {
				float candidateNorm = Vector3.Dot (candidateDirection, myDirectionNorm);
				if (candidateNorm > bestDirectionNorm) {
					bestDirectionNorm = candidateNorm;
					directionVector = candidateDirection;
				}
			}
		}

		// Tilt camera to the side while strafing.
		if(directionVector.x < -0.5) {
			// Diagonals have x of ±0.707, so they tilt as well; left strafing rolls +2 degrees and
			// right strafing -2.
			targetTiltAngle = 2;
		} else if(directionVector.x > 0.5) { 
			targetTiltAngle = -2;
		} else {
			targetTiltAngle = 0;
		}

		// Footsteps should play only while there is input and the player is grounded;
		// updateWalkSound fades them otherwise.
		walkSound.shouldPlay = directionVector != Vector3.zero && motor.grounded;

		// Input is turned into world space by the body's yaw.
		motor.inputMoveDirection = transform.rotation * directionVector;
		motor.inputJump = motor.inputJump || player.GetButton(8);

		// Press and release times of jump are passed to the motor.
		if (player.GetButtonUp(8)) {
			motor.inputJumpUpTimestamp = Time.time;
		}

		if (player.GetButtonDown(8)) {
			motor.inputJumpDownTimestamp = Time.time;
		}

		// Lean and head lift are cleared every frame and set again only near an edge or in the
		// air.
		targetHandAngle = 0;
		currentHeadOffsetY = 0f;
		
		if(motor.grounded) {
			handMovementCounter += directionVector.z * Time.deltaTime;
			// Within 0.6 of an edge the hand leans 5 degrees and the head rises by up to 0.15.
			// Example: 0.3 from the edge gives (0.6-0.3)/0.6 = 0.5, so the head rises 0.075.
			float distanceToEdge = motor.calculateEdgeDistance();
			float edgeThreshhold = 0.6f;
			if(distanceToEdge < edgeThreshhold) {
				targetHandAngle = 5;
				currentHeadOffsetY = Mathf.Lerp(0, 0.15f, (edgeThreshhold - distanceToEdge) / edgeThreshhold);
			}
		} else {
			targetHandAngle = 6;
		}

		currentHandAngle = scalarMoveWithSpeed (currentHandAngle, targetHandAngle, 100f * Time.deltaTime);
		// Hand bob is skipped during replay playback.
		if(!Replay.playing) {
			animateHandPosition();
		}

		
		float cameraRotationRatio = 2f;
		float cameraSpeedChange = 5f;
		float cameraSlowdownChange = 1000f;
		float cameraEffectMin = 9f;
		float cameraEffectMax = 18f;

		// Forward speed along the camera, minus 2, is clamped to 0..9 and normalised to t; the
		// target effect is 2t² degrees. It rises at up to 5 per second and falls at up to 1000 per
		// second. Example: a forward speed of 11 gives t 1 and a target of 2, reached from zero in
		// 0.4 s.
		float cameraT = Mathf.Clamp(Vector3.Dot(motor.movement.velocity, characterView.playerCamera.transform.forward) - 2, 0f, cameraEffectMax-cameraEffectMin) / (cameraEffectMax-cameraEffectMin);
		float cameraTarget = cameraRotationRatio * cameraT*cameraT - cameraSpeedEffect;
		float cameraChangeLimit = cameraTarget < 0 ? cameraSlowdownChange : cameraSpeedChange;
		float cameraFrameChange = Mathf.Sign(cameraTarget) * Mathf.Min(cameraChangeLimit * Time.deltaTime, Mathf.Abs(cameraTarget));

		cameraSpeedEffect += cameraFrameChange;

		// The environment particles run faster with the effect: an effect of 2 gives 1 + (2/2) × 3
		// = 4 times normal speed.
		float environmentSimulationIntensity = 1 + ((cameraSpeedEffect / cameraRotationRatio) * 3);
		float environmentSimulationTimeStep = environmentSimulationIntensity * Time.deltaTime;
		
		if(environmentEffect) {
			foreach(var particleEffect in environmentEffect.GetComponentsInChildren<ParticleSystem>()) {
				particleEffect.Simulate(environmentSimulationTimeStep, true, false);
			}
		}

		// The speed effect is added to the FOV from settings; tiltCamera also uses it as extra
		// pitch.
		float fov = GameSettings.settings.fov + cameraSpeedEffect;

		characterView.applyFov(fov);
		tiltCamera(targetTiltAngle);
	}

	/// <summary>
	/// Bobs the selected hand vertically around its original position by a sine of
	/// handMovementCounter (rate 12, amplitude 0.025), keeping its current Z. Hand index 1 is left
	/// alone.
	/// </summary>
	public void animateHandPosition() {
		if(CharacterView.selectedHand == 1) {
			return;
		}

		Vector3 originalPosition = characterView.handOriginalPositions[CharacterView.selectedHand];
		float cameraBobbingRate = 12f;
		float cameraBobbingIntensity = 0.025f;
		characterView.hands[CharacterView.selectedHand].transform.localPosition = new Vector3(originalPosition.x, originalPosition.y + Mathf.Sin(handMovementCounter*cameraBobbingRate)*cameraBobbingIntensity, characterView.hands[CharacterView.selectedHand].transform.localPosition.z);
	}
 
	float currentCameraTiltAngle = 0;
	float cameraSpeedEffect = 0;
	/// <summary>
	/// Eases the roll tilt toward newTiltAngle at 9 degrees per second. Example: from 0 to 2 at 60
	/// fps moves 0.15 per frame, about 0.22 s in total. The camera's local rotation combines the
	/// speed pitch, the roll and the shake. The camera root height gets the edge offset and the
	/// motor's capsule offset.
	/// </summary>
	void tiltCamera(float newTiltAngle = 0) {
		float maximumTiltChangeInSingleSecond = 9;
		float expectedChange = newTiltAngle - currentCameraTiltAngle;
		float maximumAngleChange = maximumTiltChangeInSingleSecond;
		float actualChange = Mathf.Sign(expectedChange) * Mathf.Min(maximumAngleChange * Time.deltaTime, Mathf.Abs(expectedChange));

		currentCameraTiltAngle += actualChange;

		Quaternion cameraCurrentTilt = Quaternion.Euler(cameraSpeedEffect, 0, currentCameraTiltAngle);
		characterView.playerCamera.transform.localRotation = cameraCurrentTilt * shakeRotation;
		cameraRoot.transform.localPosition = new Vector3(cameraRoot.transform.localPosition.x, originalHeadY + currentHeadOffsetY + motor.capsuleVerticalOffsetToCylinder, cameraRoot.transform.localPosition.x);
	}

	/// <summary>
	/// Fires a fireball and counts it on the account, capped at int.MaxValue; from 666 shots the
	/// achievement is saved.
	/// </summary>
	public void shootFireball() {
		lastActionTime = Time.time;
		spawnProjectile(projectile);
		AudioManager.playRandom2DSound(AudioManager.sounds2D.fireball);
		if(Accounts.current.fireballsShotCount < int.MaxValue){
			Accounts.current.fireballsShotCount++;
		}
		if(Accounts.current.fireballsShotCount >= 666){
			SeumSteam.saveAchievement("Fire666times");
		}
	}

	/// <summary>
	/// Sets the global gravity: up for goUp, normal otherwise. Going up reports an unground replay
	/// event if grounded and clears grounded so the motor lifts off. Going down stops the looping
	/// no-gravity sound.
	/// </summary>
	public void gravityPower(bool goUp) {
		if(goUp) {
			Physics.gravity = -GRAVITY;
			if(motor.grounded) {
				Replay.reportEvent(ReplayEvent.UNGROUND);
			}
			motor.grounded = false;
		} else {
			Physics.gravity = GRAVITY;
			AudioManager.stopLooping2DSound(AudioManager.sounds2D.noGravity);
		}
	}

	/// <summary>
	/// Stamps the rocket time for the fire cooldown, then spawns the rocket at speed factor 0.228
	/// with angleModifier 0 (no lift or wall offset) and 1.3 units ahead of the hand, with a 3D
	/// trail sound attached.
	/// </summary>
	public void rocketPower() {
		lastRocketTimestamp = Time.time;
		
		AudioManager.playRandom2DSound(AudioManager.sounds2D.fireball);
		var particle = spawnProjectile(projectileRocket, 0.228f, 0f, 1.3f);
		AudioManager.play3DSound(AudioManager.create3DSource(particle.gameObject, true, 15, 3), AudioManager.sounds3D.rocketTrail);
	}

	/// <summary>
	/// Handles roar events. Landing resets charges; ACTIVATE adds a charge and starts the push
	/// timer; either deactivate event ends the push. The blur events set or clear the roar radial
	/// blur independently.
	/// </summary>
	public void roarPower(RoarEvent eventType) {
		if(eventType == RoarEvent.GROUNDED) {
			roarChargeCount = 0;
			characterView.changePlate(PowerupType.ROAR, -1, roarChargeCount);
		} else if(eventType == RoarEvent.DEACTIVATE || eventType == RoarEvent.DEACTIVATE_BOUNCE) {
			roarTimestamp = -1;
		} else if (eventType == RoarEvent.ACTIVATE) {
			roarChargeCount ++;
			characterView.changePlate(PowerupType.ROAR, -1, roarChargeCount);
			roarTimestamp = Time.time;

			AudioManager.play2DSound(AudioManager.sounds2D.roarStart);
			OneLiners.roarUsed();
		}
		
		if(eventType == RoarEvent.BLUR_ACTIVATE) {
			characterView.radialBlurStrengthRoar = 0.70f;
		}
		else if(eventType == RoarEvent.BLUR_DEACTIVATE) {
			characterView.radialBlurStrengthRoar = 0;
		}
	}

	/// <summary>
	/// Toggles made within 3 s of the previous one; static, so it is shared across instances.
	/// </summary>
	static int shadowCounter = 0;
	Material shadowWorldOff;

	/// <summary>
	/// Switches between the normal and shadow world: records the toggle time, updates the overlay
	/// and swaps colliders and materials on every shadow world object. More than five toggles, each
	/// within 3 s of the last, triggers a one-liner.
	/// </summary>
	public void shadowWorldPower(bool isInShadowWorld) { 
		if(Time.time - shadowWorldTimestamp > 3) {
			shadowCounter = 0;
		} else {
			shadowCounter++;
		}

		inShadowWorld = isInShadowWorld;

		shadowWorldTimestamp = Time.time;
		syncShadowWorldIntensity();
		syncShadowObjects();

		AudioManager.playClean2DSound(AudioManager.sounds2D.shadowWorld);
		
		if(isInShadowWorld == true) {
			OneLiners.enteredShadowWorld();
		}
		
		if(shadowCounter > 5) {
			OneLiners.multipleUseOfShadowWorld();
		}
	}

	/// <summary>
	/// The overlay intensity is seconds since the last toggle, or 1000 if there has been none.
	/// After leaving the shadow world the effect switches off once over 1 s has passed.
	/// </summary>
	private void syncShadowWorldIntensity() {
		ShadowWorldOverlayEffect shadowEffect = characterView.weaponCamera.GetComponent<ShadowWorldOverlayEffect>();
		float intensity = shadowWorldTimestamp < 0 ? 1000 : Time.time - shadowWorldTimestamp;
		
		shadowEffect.intensity = intensity;
		shadowEffect.activeEffect = inShadowWorld ? 0f : 1f;

		if(!inShadowWorld && intensity > 1) {
			shadowEffect.enabled = false;
		}
	}
 
	/// <summary>
	/// Recursively enables or swaps materials on parent and all its descendants for one world
	/// state. index counts material-bearing renderers in depth-first order, so it needs the same
	/// hierarchy order on every call.
	/// </summary>
	private void syncShadowWorldObjectAttributes(Transform parent, bool isEnabled, bool isShadow, ref int index) {
		// An element is live when the active world matches its type: shadow elements inside the
		// shadow world, normal ones outside it.
		bool elementEnabled = isEnabled && isShadow || !isEnabled && !isShadow;

		Collider parentCollider = parent.GetComponent<Collider>();
		if(parentCollider != null) {
			parentCollider.enabled = elementEnabled;
		}

		Renderer parentRenderer = null;
		parentRenderer = parent.GetComponent<MeshRenderer>();
		if(parentRenderer == null) {
			parentRenderer = parent.GetComponent<SkinnedMeshRenderer>();
		}

		if(parentRenderer == null) {
			ParticleSystemRenderer particleRenderer = parent.GetComponent<ParticleSystemRenderer>();
			if(particleRenderer != null && particleRenderer.mesh != null) {
				parentRenderer = particleRenderer;
			}
		}

		// Taunt particles stop emitting and clear their live particles while their world is
		// inactive.
		if(parent.gameObject.name == "taunt") {
			ParticleSystem particleTaunt = parent.GetComponent<ParticleSystem>();
			if(particleTaunt != null) {
				ParticleSystem.EmissionModule particleTauntSystemEmission = particleTaunt.emission;
				particleTauntSystemEmission.enabled = elementEnabled;
				if(!elementEnabled){
					particleTaunt.Clear();
				}
			}
		}

		// A powerup that has already disappeared stays disabled in both worlds.
		Powerup powerup = parent.GetComponent<Powerup>();
		if (powerup != null && powerup.dissapeared) {
			elementEnabled = false;
		}

		// These renderers are buggy and we will disable them instead of applying correct material.
		if(disableRendererSet.Contains(parent.gameObject.name)) {
			parent.gameObject.SetActive(elementEnabled);
		}
		else if(parentRenderer != null && parentRenderer.materials.Length > 0) {
			// The first time an index is reached, the original materials are cached with a
			// replacement array. Cutout materials get their own copy of shadowWorldOff with the
			// original main texture as _CutoffTex; others share shadowWorldOff.
			if(index == originalShadowMaterials.Count) {
				originalShadowMaterials.Add(parentRenderer.materials);

				Material[] materialArray = new Material[parentRenderer.materials.Length];
				for(int i = 0; i < materialArray.Length; ++i) {
					if(originalShadowMaterials[index][i].GetTag("RenderType", false, "Regular") == "TransparentCutout") {
						materialArray[i] = new Material(shadowWorldOff);
						materialArray[i].SetTexture("_CutoffTex", originalShadowMaterials[index][i].GetTexture("_MainTex"));
					} else {
						materialArray[i] = shadowWorldOff;
					}
				}
				replacementShadowMaterials.Add(materialArray);
			}


			// Renderers named in the disable set, and renderers with no materials, don't use an
			// index.
			parentRenderer.materials = elementEnabled ? originalShadowMaterials[index] : replacementShadowMaterials[index];
			index = index+ 1;
		}

		for(int i = 0; i < parent.childCount; i++) {
			syncShadowWorldObjectAttributes(parent.GetChild(i), isEnabled, isShadow, ref index);
		}
	}
 
	/// <summary>
	/// Object names whose whole GameObject is switched on or off instead of getting a replacement
	/// material.
	/// </summary>
	HashSet<string> disableRendererSet = new HashSet<string>(new string[] {
		"BlueLightTop",
		"BlueLightMiddle",
		"BlueLightBottom",
		"InnerGlow",
		"PTdnoPortala (1)",
		"PTdnoPortala (2)",
		"Particles",
		"SubEmitter"
	});
	/// <summary>
	/// Parallel lists indexed by the depth-first counter: the original materials and their
	/// replacements.
	/// </summary>
	private List<Material[]> originalShadowMaterials = new List<Material[]>();
	private List<Material[]> replacementShadowMaterials = new List<Material[]>();

	/// <summary>
	/// Re-applies the world state to every live shadow world object and, when it has one, its
	/// interpolation link target, all through one shared index. The overlay is enabled here, and
	/// syncShadowWorldIntensity switches it off later.
	/// </summary>
	private void syncShadowObjects() {
		int index = 0;
		characterView.weaponCamera.GetComponent<ShadowWorldOverlayEffect>().enabled = true;
		foreach(var shadowWorldObject in Game.shadowWorldObjects) {
			if(shadowWorldObject) {
				bool isInShadow = shadowWorldObject.worldType == ShadowWorld.WorldType.SHADOW;

				syncShadowWorldObjectAttributes(shadowWorldObject.transform, inShadowWorld, isInShadow, ref index);

				TransformInterpolationLink link = shadowWorldObject.GetComponent<TransformInterpolationLink>();
				if(link != null && link.link != null) {
					syncShadowWorldObjectAttributes(link.link.transform, inShadowWorld, isInShadow, ref index);
				}
			}
		}
	}
 
	// Zero = neutral, small value = hand is close, large value = hand is far.
	float distanceFromWallToRightRatio = 0;
	float waitForNextCycleTimestamp = -1;
	/// <summary>
	/// Bitmask of metal-gesture spots; bit N-1 is set when standing on the object named pppN.
	/// </summary>
	public static int hellikuMetalSigns = 0;

	/// <summary>
	/// Per-frame hand work: pulls the shot origin in when a wall is close on the right, then fires
	/// primary and secondary and runs the roar, rocket, shadow world, gravity and gesture inputs.
	/// Each firing reports a replay event before it runs.
	/// </summary>
	void handleHandInput() {
		const float maximumHandSeeking = 0.6f;
		float handTargetX = 1;
		
		// Casts 0.6 to the camera's right. Example: a wall 0.3 beyond the radius and skin gives
		// 0.2 + 0.8 × 0.5 = 0.6. The target is also capped at the current ratio; the ratio then
		// moves toward it at 4 per second.
		foreach(var hit in Physics.RaycastAll(new Ray(characterView.playerCamera.transform.position, characterView.playerCamera.transform.right), maximumHandSeeking)) {
			if(hit.collider.gameObject != this.gameObject) {
				float hitDistance = hit.distance - characterController.radius - characterController.skinWidth;
				handTargetX = Mathf.Clamp01(Mathf.Min(distanceFromWallToRightRatio, 0.2f + 0.8f * (hitDistance/maximumHandSeeking)));
			}
		}
		distanceFromWallToRightRatio = Mathf.MoveTowards(distanceFromWallToRightRatio, handTargetX, Time.deltaTime * 4);

		bool useShiftToAccept = false;

		// Primary fire
		if(Game.isGamepad() && useShiftToAccept) {
			if(!player.GetButton(4) && !player.GetButton(5) && player.GetButtonDown(37)) {
				slowTimeTimestamp = -1;
				Replay.reportEvent(ReplayEvent.FIRE1);
				shootFireball();
			} else if(player.GetButton(4)) {
				slowTimeTimestamp = Time.unscaledTime;
			} else if (player.GetButtonUp(4)) {
				Replay.reportEvent(ReplayEvent.FIRE1);
				shootFireball();
				slowTimeTimestamp = -1;
			} else if(!player.GetButton(5)) {
				slowTimeTimestamp = -1;
			}
		} else {
			// On this path slowTimeTimestamp is reset every frame, and a primary shot fires on
			// press of action 4 or 37.
			slowTimeTimestamp = -1;
			if(player.GetButtonDown(4) || player.GetButtonDown(37)) {
				Replay.reportEvent(ReplayEvent.FIRE1);
				shootFireball();
			}
		}

		// Palm Spring
		if(Game.isGamepad() && useShiftToAccept) {
			if(!player.GetButton(4) && !player.GetButton(5) && player.GetButtonDown(38)) {
				slowTimeTimestamp = -1;
				Replay.reportEvent(ReplayEvent.FIRE2);
				doFire2();
			} else if (power == PowerupType.SPAWNING_PLATFORM) {
				if(activePlatformProjectile == null && power == PowerupType.SPAWNING_PLATFORM) {
					bool userAbusePreventionCheat = waitForNextCycleTimestamp < 0 || Time.unscaledTime - waitForNextCycleTimestamp > 0.5f;
					userAbusePreventionCheat = true;
					if(player.GetButton(5) && userAbusePreventionCheat) {
						slowTimeTimestamp = Time.unscaledTime;
					} else if(player.GetButtonUp(5) && userAbusePreventionCheat) {
						Replay.reportEvent(ReplayEvent.FIRE2);
						doFire2();
						slowTimeTimestamp = -1;
						waitForNextCycleTimestamp = Time.unscaledTime;
					} else if(!player.GetButton(4) && userAbusePreventionCheat) {
						slowTimeTimestamp = -1;
						waitForNextCycleTimestamp = -1;
					}
				} else {
					bool userAbusePreventionCheat = true;
					if(player.GetButton(5) && userAbusePreventionCheat) {
						slowTimeTimestamp = Time.unscaledTime;
					} else if(player.GetButtonUp(5) && userAbusePreventionCheat) {
						Replay.reportEvent(ReplayEvent.FIRE2);
						doFire2();
						slowTimeTimestamp = -1;
						waitForNextCycleTimestamp = Time.unscaledTime;
					} else if(!player.GetButton(4) && userAbusePreventionCheat) {
						slowTimeTimestamp = -1;
						waitForNextCycleTimestamp = -1;
					}

				}
			} else if(power == PowerupType.TELEPORT) {
				if(activeTeleportProjectile == null && power == PowerupType.TELEPORT && motor.teleportsUsedInAir < 3) {
					bool userAbusePreventionCheat = waitForNextCycleTimestamp < 0 || Time.unscaledTime - waitForNextCycleTimestamp > 0.25f;
					if(player.GetButton(5) && userAbusePreventionCheat) {
						slowTimeTimestamp = Time.unscaledTime;
					} else if(player.GetButtonUp(5) && userAbusePreventionCheat) {
						Replay.reportEvent(ReplayEvent.FIRE2);
						doFire2();
						slowTimeTimestamp = -1;
						waitForNextCycleTimestamp = Time.unscaledTime;
					} else if(!player.GetButton(4) && userAbusePreventionCheat) {
						slowTimeTimestamp = -1;
						waitForNextCycleTimestamp = -1;
					}
				} else if(player.GetButtonDown(5))  {
					Replay.reportEvent(ReplayEvent.FIRE2);
					doFire2();
					waitForNextCycleTimestamp = Time.unscaledTime;
				}
			} else if(player.GetButtonDown(5))  {
				Replay.reportEvent(ReplayEvent.FIRE2);
				doFire2();
			}
		} else {
			// Likewise, the secondary fires on press of action 5 or 38.
			slowTimeTimestamp = -1;
			if(player.GetButtonDown(5) || player.GetButtonDown(38)) {
				Replay.reportEvent(ReplayEvent.FIRE2);
				doFire2();
			}
		}

		// Roar
		if(motor.grounded && roarChargeCount != 0) {
			if(roarTimestamp < 0 || Time.time - roarTimestamp > 0.01f) {
				if(power == PowerupType.ROAR && !player.GetButton(5)) {
					Replay.reportEvent(ReplayEvent.ROAR, 3);
					roarPower(RoarEvent.GROUNDED);
				}
			}
		}

		// For up to 0.5 s after a roar starts, roarVector moves toward camera forward × 70 at 300
		// per second, reaching full length from zero in about 0.23 s. Releasing the button ends
		// the push early. Afterwards it decays to zero at 200 per second.
		float timeSinceRoarStart = Time.time - roarTimestamp;
		if(roarTimestamp > 0 && timeSinceRoarStart < 0.5f) {
			motor.roarVector = Vector3.MoveTowards(motor.roarVector, 1.0f * cameraRoot.transform.forward * 70, Time.deltaTime * 300);

			if(player.GetButtonUp(5)) {
				Replay.reportEvent(ReplayEvent.ROAR, 1);
				roarPower(RoarEvent.DEACTIVATE);
			}
		} else {
			motor.roarVector = Vector3.MoveTowards(motor.roarVector, Vector3.zero, Time.deltaTime * 200);

			if(power == PowerupType.ROAR && player.GetButtonDown(5) && roarChargeCount < 3){
				Replay.reportEvent(ReplayEvent.ROAR, 0);
				roarPower(RoarEvent.ACTIVATE);
			}
		}

		// Blur is about half the roar length, capped at 1, times 0.7: a full 70 push gives 0.7.
		// Above 0.67 counts as the high state for replay.
		if(Replay.eventHandlingAllowed()) {
			characterView.radialBlurStrengthRoar = Mathf.Clamp01(motor.roarVector.magnitude*0.5f - 0.01f) * 0.7f;
			
			if(power == PowerupType.ROAR) {
				int newState = characterView.radialBlurStrengthRoar > 0.67f ? 2 : 1;
				if(newState != replayRoarBlurSamplerState) {
					replayRoarBlurSamplerState = newState;
					Replay.reportEvent(ReplayEvent.ROAR, newState == 2 ? 4 : 5);
				}
			}
		}

		// Gravity gun
		if(power == PowerupType.ROCKET && player.GetButtonDown(5)) {
			if(lastRocketTimestamp < 0 || Time.time - lastRocketTimestamp > 0.15f) { // Prevents spamming and hitting yourself.
				Replay.reportEvent(ReplayEvent.ROCKET);
				rocketPower();
			}
		}

		// Shadow world
		if(power == PowerupType.FLIP && player.GetButtonDown(5)) {
			bool goShadowWorld = !inShadowWorld;
			Replay.reportEvent(ReplayEvent.FLIP, goShadowWorld ? 1 : 0);
			shadowWorldPower(goShadowWorld);
		}

		// Gravity
		if(power == PowerupType.GRAVITY) {
			if(player.GetButton(5)) {
				Replay.reportEvent(ReplayEvent.GRAVITY_POWER, 1);
				gravityPower(true);
			} else {
				Replay.reportEvent(ReplayEvent.GRAVITY_POWER, 2);
				gravityPower(false);
			}
		}
		//hand gestures
		if(player.GetButtonDown(7) || player.GetButtonDown(33)) {
			characterView.handAnimations[CharacterView.selectedHand].Stop();
			characterView.handAnimations[CharacterView.selectedHand].Play("Metal", PlayMode.StopAll);
			characterView.handAnimations[CharacterView.selectedHand].PlayQueued("Idle");			
			if(Game.currentLevel == 90) {
				SeumSteam.saveAchievement("HailSatan");
			}
			if(Game.currentLevel == 63) {
				GameObject lastHitGround = motor.movement.lastHitGround;
				if(lastHitGround && lastHitGround.name.StartsWith("ppp")) {
					// The number after ppp picks the bit. Example: ppp3 gives place 2, so bit
					// value 4 is set.
					int place = int.Parse(lastHitGround.name.Remove(0, "ppp".Length))-1;
					hellikuMetalSigns|=1<<place;
					Debug.Log(place+" "+(1<<place));
				}
			}
		}
		// A second gesture on F6 or action 34, only after its taunt is found and while the idle
		// hand skin is shown.
		if((Input.GetKeyDown(KeyCode.F6) || player.GetButtonDown(34)) && Accounts.current.levels[LevelMetadata.HELLIKU_F6_GESTURE].tauntFound && characterView.getCurrentHand() == HandSkin.IDLE_HAND) {
			characterView.handAnimations[CharacterView.selectedHand].Stop();
			characterView.handAnimations[CharacterView.selectedHand].Play("Fuck", PlayMode.StopAll);
			characterView.handAnimations[CharacterView.selectedHand].PlayQueued("Idle");			
		}
	}

	/// <summary>
	/// Secondary fire for the current power: it shoots or triggers a teleport, places a platform,
	/// or starts or ends a split. Gravity only starts its sound here, since handleHandInput applies
	/// the flip.
	/// </summary>
	public void doFire2() {
		lastActionTime = Time.time;
		if(power == PowerupType.TELEPORT) {
			// A shot in flight is turned into a teleport: follow its path, use up an in-air charge
			// and remove the projectile.
			if(activeTeleportProjectile) {
				startFollowingPath(activeTeleportProjectile.path, true);
				motor.teleportsUsedInAir++;
				characterView.chargesActive = 3 - motor.teleportsUsedInAir;
				teleportedInAirTime = Time.time;
				activeTeleportProjectile.kill(null, null);
				activeTeleportProjectile = null;
				return;
			}

			// The plate shows the charges that will remain after this shot.
			characterView.changePlate(power, 3 - motor.teleportsUsedInAir - 1);
			if(motor.teleportsUsedInAir == 0) {
				// With no teleport used, the shot has full speed. Later shots come from
				// shootTeleportProjectileInAir, deferred if within 0.2 s of the last teleport.
				activeTeleportProjectile = spawnProjectile(projectileTeleport);
				AudioManager.play2DSound(AudioManager.sounds2D.teleportProjectile);
			} else if(motor.teleportsUsedInAir < 3) {
				if(Time.time - teleportedInAirTime > 0.2f) {
					shootTeleportProjectileInAir();
				} else {
					teleportActivatedInAir = true;
				}
			}
		} else if(power == PowerupType.SPAWNING_PLATFORM) {
			// The first press launches the platform projectile; the second places a platform one
			// unit below it and removes the projectile.
			if(!activePlatformProjectile) {
				activePlatformProjectile = spawnProjectile(projectilePlatform);
				activePlatformProjectile.updateModifier = 0.75f;
				AudioManager.play2DSound(AudioManager.sounds2D.teleportProjectile);
			} else {
				Vector3 platformPosition = activePlatformProjectile.transform.position;
				GameObject platform = Instantiate(Resources.Load<GameObject>("Props/SpawningPlatformPowerupPrefab"));
				platform.transform.position = platformPosition - Vector3.up;
				platform.transform.parent = Game.transientLevelContainer.transform;
				activePlatformProjectile.kill(null, null);
				activePlatformProjectile = null;
			}
		} else if(power == PowerupType.GRAVITY) {
			AudioManager.playClean2DSound(AudioManager.sounds2D.noGravity, true, false);
		} else if(power == PowerupType.SPLIT && !splitTransitionInProgress) {
			// The first press places the ghost half a unit above the player and stores the start
			// pose as record 0; the second press starts the rewind.
			if(splitGhost == null) {
				GameObject splitMarker = Resources.Load<GameObject>("Props/SplitLocationMarker");
				splitGhost = Instantiate(splitMarker);
				splitGhost.transform.parent = Game.transientLevelContainer.transform;
				characterView.weaponCamera.GetComponent<GhostOverlayEffect>().intensity = 1;
				splitGhost.transform.position = this.transform.position + new Vector3(0, 0.5f, 0);

				splitFrameRecords[0].position = this.transform.position;
				splitFrameRecords[0].rotationX = this.transform.rotation.eulerAngles.y;
				splitFrameRecords[0].rotationY = rotationY;
				splitFrameCounter = 1;
				splitFrameLastSampleTimestamp = Time.time;
				splitStarted = Time.time;

				AudioManager.play2DSound(AudioManager.sounds2D.split);
				AudioManager.playGhostlyAmbientSound();
			} else {
				splitRewind();
			}
		}
	}

	/// <summary>
	/// Switches to a picked-up power. It is ignored when replay doesn't allow event handling. A
	/// pending split rewinds first, and pickup flags are recorded for the all-powers achievement.
	/// </summary>
	public void pickupPowerup(Powerup powerupComponent, bool byProjectile = false) {
		if(!Replay.eventHandlingAllowed()) {
			return;
		}

		if(power == PowerupType.SPLIT && !splitTransitionInProgress && splitGhost != null) {
			splitRewind();
		}

		if(powerupComponent.power == PowerupType.GRAVITY) {
			Accounts.current.powerupsPickedUp |= Accounts.POWERUP_PICKED_GRAVITY;
		}
		if(powerupComponent.power == PowerupType.TELEPORT) {
			Accounts.current.powerupsPickedUp |= Accounts.POWERUP_PICKED_TELEPORT;
		}
		if(powerupComponent.power == PowerupType.SPAWNING_PLATFORM) {
			Accounts.current.powerupsPickedUp |= Accounts.POWERUP_PICKED_SPLIT;
		}
		if(powerupComponent.power == PowerupType.SPLIT) {
			Accounts.current.powerupsPickedUp |= Accounts.POWERUP_PICKED_SPAWN;
		}
		if(powerupComponent.power == PowerupType.ROAR) {
			roarChargeCount = 0;
		}
		if(Accounts.current.powerupsPickedUp == Accounts.POWERUP_PICKED_ALL) {
			SeumSteam.saveAchievement("AllPowers");
		}

		// Gravity is returned to normal before the power changes, so losing the gravity power
		// can't leave it flipped.
		gravityPower(false);
		power = powerupComponent.power;
		powerupComponent.pickup(byProjectile);

		if(byProjectile) {
			Replay.reportEvent(ReplayEvent.PICKUP_PROJECTILE, Replay.safeId(powerupComponent.gameObject));
		} else {
			Replay.reportEvent(ReplayEvent.PICKUP, Replay.safeId(powerupComponent.gameObject));
		}
	}

	/// <summary>
	/// Appends the current pose as the newest record and starts the rewind that Update plays back
	/// toward record 0.
	/// </summary>
	public void splitRewind() {
		splitFrameRecords[splitFrameCounter].position = this.transform.position;
		splitFrameRecords[splitFrameCounter].rotationX = this.transform.rotation.eulerAngles.y;
		splitFrameRecords[splitFrameCounter].rotationY = rotationY;
		splitFrameCounter++;

		splitTransitionStarted = Time.time;
		splitTransitionInProgress = true;
		AudioManager.play2DSound(AudioManager.sounds2D.rewind);
	}

	/// <summary>
	/// Each in-air teleport slows the next shot: one used gives 1/1.5 ≈ 0.667, two give 0.5.
	/// </summary>
	void shootTeleportProjectileInAir() {
		teleportedInAirTime = -1f;
		teleportActivatedInAir = false;
		float speedModifier = 1f / (motor.teleportsUsedInAir * 0.5f + 1f);
		activeTeleportProjectile = spawnProjectile(projectileTeleport, speedModifier);
	}

	/// <summary>
	/// Plays the attack animation and launches a projectile from between the middle and wall-side
	/// shoot lines. Velocity is 25 × speedModifier along the camera with some lift, or it is taken
	/// from replay data when the replay has it.
	/// </summary>
	Projectile spawnProjectile(GameObject projectileType, float speedModifier = 1, float angleModifier = 1, float aheadModifier = 0) {
		characterView.handAnimations[CharacterView.selectedHand].Stop();
		characterView.handAnimations[CharacterView.selectedHand].Play("Attack", PlayMode.StopAll);
		characterView.handAnimations[CharacterView.selectedHand].PlayQueued("Idle");

		Vector3 shootLineCenter = characterView.middleShootLine.transform.position;
		Vector3 shootLineAttractor = characterView.attractorShootLine.transform.position;
		Vector3 shootStart = Vector3.Lerp(shootLineCenter, shootLineAttractor, distanceFromWallToRightRatio);
		Vector3 camFow = characterView.playerCamera.transform.forward;
		Vector3 camRight = characterView.playerCamera.transform.right;

		Vector3 shootVelocity;
		// When the replay has recorded velocity for this event it is reused; otherwise the
		// computed velocity is attached to the last event, so playback shoots identically.
		int replayProjectileId = Replay.projectileDataReadyForUseId();
		if(replayProjectileId == -1) {
			float upRatio = Vector3.Dot(camFow.normalized, Vector3.up);
			float upLift = 0.225f;
			// When looking steeply down the lift shrinks quadratically. Example: upRatio -0.925
			// gives ((0.075)/0.15)² = 0.25, so the lift is 0.05625.
			if(upRatio < -0.85f) {
				upLift *= Mathf.Pow((1f + upRatio)/0.15f, 2f);
			}
			shootVelocity = (camFow + Vector3.up*upLift*angleModifier - camRight*0.008f*distanceFromWallToRightRatio*angleModifier).normalized * 25 * speedModifier;
			Replay.attachProjectileDataToLastEvent(shootVelocity);
		} else {
			shootVelocity = Replay.projectileData(replayProjectileId);
		}

		// aheadModifier moves the start point along the shot direction.
		Projectile shotProjectile = Projectile.shoot(this.gameObject, projectileType, shootStart + shootVelocity.normalized * aheadModifier, this.transform.position, shootVelocity);
		// Below a player speed of 10 (squared 100), the trail particles start after a short delay.
		if(GetComponent<CharacterMotor>().movement.velocity.sqrMagnitude < 100) {
			shotProjectile.initialTrailParticleSpawnTime = 0.01f;
		}
		return shotProjectile;
	}
 
	/// <summary>
	/// Resets everything for a fresh attempt: timers, achievements, powers, gravity, split and
	/// teleport state, effects and the spawn pose.
	/// </summary>
	void RestartLevelCallback() {
		// Just in case this occurs before awake  (e.g. gameManager.restartGame be called before FPSInput wakes) we should bail out.
		if(!inited) return;

		lastRocketTimestamp = -1;
		shadowWorldTimestamp = -1;
		inShadowWorld = false;
		syncShadowObjects();
		
		FPSInputController.freezeTime = Time.time;
		roarChargeCount = 0;
		slowTimeResource = slowTimeResourceMax;
		slowTimeTimestamp = -1;
		roarTimestamp = -1;
		freezeTimestamp = -1;
		freezeRatio = 1;
		speedUpSeconds = 0;
		hellikuBackwards = true;
		swimLikeFishInputSum = 0;
		restingTimeSum = 0;
		swimLikeFishSwingCount = 0;
		lastSwingDirection = false;
		swimTime = 0;
		startedSwimmingTimestamp = -1;
		hellikuHeadbangDestroyed = 0;
		
		FPSInputController.hellikuInputMovement = 0;
		FPSInputController.hellikuMetalSigns = 0;
		
		// The spawn pose is recalculated before it is applied below.
		calculateAndAssignOriginalPositions();
		swimTime = 0;
		startedSwimmingTimestamp = -1;
		ballerinaHellikuScore = 0;
 
		beerPickedUpTime = -1;
		characterView.motionBlur.enabled = false;
		characterView.gaussianBlur.enabled = false;
 
		CharacterMotor motor = GetComponent<CharacterMotor>();
		motor.SetVelocity(Vector3.zero);
		motor.movement.maxFallSpeed = maxFallSpeed;
		motor.cleanup();
 
		characterView.playerCamera.transform.localRotation = Quaternion.identity;
 
		// Position is reset only if the win UI hasn't faded in; rotation is always reset.
		if(!Hud.winUIFinishedFadingIn) {
			this.transform.localPosition = originalPosition;
		}
		this.transform.rotation = originalRotation;
 
		ballerinaScore = 0;
		ballerinaCounter = 0;
		rotationY = 0;
		power = PowerupType.NONE;
		// Speedrun uses its mutator; a single-player default start with a level mutator uses that;
		// otherwise no power.
		if(Game.isSpeedrun()) {
			power = Speedrun.avaliableMutators[Speedrun.settings.mutator];
		}
		 else if(Game.isSinglePlayer() && LevelSelector.currentLevelMutator != 0 && Game.startedFrom == StartedFrom.DEFAULT) {
			power = Speedrun.avaliableMutators[LevelSelector.currentLevelMutator];
		} else {
			power = PowerupType.NONE;
		}
 
		Physics.gravity = GRAVITY;
 
		followPath = null;
		teleportExitSignal = false;
		teleportKillSignal = false;
		teleportSignalObject = null;
		teleportSignalNormal = Vector3.zero;
		currentCameraTiltAngle = 0;
		cameraSpeedEffect = 0;
 
		motor.teleportsUsedInAir = 0;
		characterView.chargesActive = 3 - motor.teleportsUsedInAir;
		teleportedInAirTime = -1f;
		teleportActivatedInAir = false;
		stickedToWallTime = -1;
		mergeSoundPlayed = false;
 
		AudioManager.stopLooped2DSounds();
 
		characterView.radialBlurStrengthRoar = 0;
		characterView.radialBlurStrengthTeleport = 0;
		characterView.radialBlurStrengthWobble = 0;
		replayRoarBlurSamplerState = 0;
 
		// Clearing the counter drops any recorded split frames.
		splitFrameCounter = 0;
		Destroy(splitGhost);
		splitGhost = null;
		splitTransitionStarted = float.MinValue;
		splitTransitionInProgress = false;
		characterView.weaponCamera.GetComponent<GhostOverlayEffect>().intensity = 0;
 
		// Reset environment effects.
		if(environmentEffect) {
			environmentEffect.transform.localPosition = Vector3.zero;
			foreach(var particleEffect in environmentEffect.GetComponentsInChildren<ParticleSystem>()) {
				particleEffect.Simulate(1f, true, true);
				particleEffect.Play();
			}
		}

		// The interpolation is re-seeded after the jump to spawn.
		TransformInterpolation.initTo(viewInterpolation, cameraRoot.transform);
	}
 
	/// <summary>
	/// Being squished kills the player through the game manager.
	/// </summary>
	void OnSquish() {
		gameManager.killPlayer(null, true);
	}

	/// <summary>
	/// Landing resets roar charges and in-air teleports and refreshes the plate. It can play land
	/// sounds (in play only), big particles with a shake for positive impact, or small particles
	/// otherwise.
	/// </summary>
	public void performLand(bool showEffect, float impact = -1) {
		if(!Replay.eventHandlingAllowed()) {
			return;
		}
		
		roarChargeCount = 0;
		motor.teleportsUsedInAir = 0;
		characterView.chargesActive = 3 - motor.teleportsUsedInAir;
		characterView.changePlate(power);
		if(showEffect) {
			if(gameManager.gameplayState == GameManager.GameplayState.IN_GAME) {
				AudioManager.playRandom2DSound(AudioManager.sounds2D.landFoot);
				AudioManager.playRandom2DSound(AudioManager.sounds2D.landGrunt, false, GameSettings.settings.hellium ? OneLiners.HELLIUM_PITCH : 1f);
			}

			Vector3 movementVector = new Vector3(motor.movement.velocity.x, 0, motor.movement.velocity.z);
			// Particles go ahead of the feet: half a unit forward, reduced by the cosine of
			// downward pitch, plus one unit along horizontal velocity and 0.8 down. Example:
			// looking 60 degrees down gives cos 60° × 0.5 = 0.25 forward.
			Vector3 cameraHorizontal = new Vector3(transform.forward.x, 0, transform.forward.z) * Mathf.Cos(Mathf.Min(0, rotationY) * Mathf.Deg2Rad) * 0.5f;
			Vector3 projectedPosition = transform.position + cameraHorizontal + movementVector.normalized * 1 - Vector3.up * 0.8f;

			if(impact > 0) {
				GameObject particle = (GameObject)Instantiate(landParticles, projectedPosition, Quaternion.Euler(-90,0,0));
				particle.transform.parent = Game.transientLevelContainer.transform;

				shakeScreen(impact);
			} else {
				GameObject particle = (GameObject)Instantiate(landParticlesSmall, projectedPosition, Quaternion.Euler(-90,0,0));
				particle.transform.parent = Game.transientLevelContainer.transform;
			}
		}
	}

	/// <summary>
	/// parameters holds the ground object and landing velocity. Effects are skipped on killing or
	/// bouncing surfaces. Impact comes from a curve of |velocity| / maxFallSpeed that stays zero up
	/// to 0.82 and rises to 1 at full fall speed, so slower landings get small particles and no
	/// shake.
	/// </summary>
	void OnLand(object[] parameters) {
		GameObject source = (GameObject)parameters[0];
		float landVelocity = (float)parameters[1];
		if(source == null) {
			Debug.Log("NOTE(Jordan): Landing object should always exist... So this is a bug!");
		}

		bool showEffect = true;
		if(source) {
			var collision = source.GetComponent<CollisionRule>();
			if(collision) {
				if(collision.canKill || collision.isBounce) {
					showEffect = false;
				}
			}
		}

		AnimationCurve shakeCurve = new AnimationCurve(new Keyframe(0f, 0), new Keyframe(.82f, 0), new Keyframe(1, 1, 6.086063f, 6.086063f));
		
		float maximumFallSpeed = motor.movement.maxFallSpeed;
		float impact = shakeCurve.Evaluate(Mathf.Abs(landVelocity) / maximumFallSpeed);
		performLand(showEffect, impact);
		Replay.reportEvent(ReplayEvent.ON_LAND, showEffect ? 1 : 0);
	}
	
	/// <summary>
	/// Does nothing when screenshake is off in settings; otherwise it restarts the shake with the
	/// given size and length.
	/// </summary>
	public void shakeScreen(float impact = 1, float duration = 0.7f){
		if(GameSettings.settings.screenshake) {
			shakeTimestamp = Time.time;
			shakeImpactVelocity = impact;
			shakeInterval = duration;
		}
	}

	/// <summary>
	/// A second beer within the drunk window uses the second blur curve. Blur is enabled only when
	/// fullscreen effects are on.
	/// </summary>
	public void drinkBeer() {
		float timeSinceBeer = Time.time - beerPickedUpTime;
		drunkBlurCurve = (beerPickedUpTime > 0 && timeSinceBeer < drunkennessDuration) ? characterView.gaussianBlurCurve2 : characterView.gaussianBlurCurve;
		
		beerPickedUpTime = Time.time;

		characterView.gaussianBlur.enabled = GameSettings.settings.fullscreenEffects;
		characterView.motionBlur.enabled = GameSettings.settings.fullscreenEffects;
	}

	/// <summary>
	/// Counts jumps, capped at int.MaxValue, saves the achievement from 666, and plays the grunt,
	/// pitched for hellium mode.
	/// </summary>
	void OnJump() {
		if(Accounts.current.jumpCount < int.MaxValue){
			Accounts.current.jumpCount++;
		}
		if(Accounts.current.jumpCount >= 666){
			SeumSteam.saveAchievement("Jump666times");
		}
		AudioManager.playRandom2DSound(AudioManager.sounds2D.jumpGrunt, false, GameSettings.settings.hellium ? OneLiners.HELLIUM_PITCH : 1f);
	}

	/// <summary>
	/// Footstep state: the fade length and whether steps should play this frame.
	/// </summary>
	private class WalkSound {
		public float fadeSeconds;
		public bool shouldPlay;
	}

	/// <summary>
	/// One split sample: rotationX holds the body's yaw (eulerAngles.y) and rotationY holds the
	/// camera pitch, as in the fields of this class.
	/// </summary>
	private struct SplitFrameRecord {
		public Vector3 position;
		public float rotationX;
		public float rotationY;
	}

	/**
		Handle player movement sounds depending on whether we're walking.
	*/
	void updateWalkSound() {
		// While not wanted, volume drops by 1/fadeSeconds per second (0.3 s from full to silent).
		// The clip is stopped only near its middle or end, so a step doesn't cut off mid-sound.
		if(walkAudioSource.isPlaying) {
			if(!walkSound.shouldPlay) {
				float newVolume = walkAudioSource.volume - (1 / walkSound.fadeSeconds) * Time.deltaTime;
				walkAudioSource.volume = Mathf.Max(newVolume, 0.0f);
			}

			// Tolerance is clip samples × deltaTime × 2. Example: 44,100 samples at 0.016 s per
			// frame give about 1,411 samples. Near those points, pitch and volume are
			// re-randomised so repeats vary.
			float SPEED_FACTOR = 1f / Time.deltaTime;
			float TOLERANCE = (AudioManager.sounds2D.walk.clip.samples / SPEED_FACTOR) * 2;
			int MIDDLE_OF_AUDIO = AudioManager.sounds2D.walk.clip.samples / 2;

			bool reachedMiddleOfAudio = Mathf.Abs(walkAudioSource.timeSamples - MIDDLE_OF_AUDIO) < TOLERANCE;
			bool reachedEndOfAudio = Mathf.Abs(walkAudioSource.timeSamples - AudioManager.sounds2D.walk.clip.samples) < TOLERANCE;

			if (reachedMiddleOfAudio || reachedEndOfAudio) {
				if(!walkSound.shouldPlay) {
					walkAudioSource.Stop();
				}

				AudioManager.randomizeSoundPitch(walkAudioSource);
				AudioManager.randomizeSoundVolume(walkAudioSource, AudioManager.sounds2D.walk);
			}
		} else if(walkSound.shouldPlay) {
			// Playback starts whenever steps are wanted and the source is silent.
			walkAudioSource.Play();
		}
	}
}
