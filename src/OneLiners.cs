/*
 * Game code reports events through the static methods below; most roll Random.value against a
 * fixed chance and pass an array of variants to speakRandom, which picks one and hands it to
 * speak. speak creates the persistent holder object on first use, stops whatever is playing,
 * starts the new clip, and records it in current with its end time in speakEndTime. Update
 * refreshes the volume every frame and clears current once that end time passes, and
 * timeLeftToSpeakOut and drawSubtitles read the same pair. levelChanged must run before
 * standingStill can speak, since it stores the GameManager and sets state to GAME.
 */
using UnityEngine;

/// <summary>
/// The voice lines of Marty (the player) and Satan, with their subtitles. One line speaks at a
/// time: it plays on the singleton's own 2D AudioSource at the voices volume, and its subtitle
/// shows for the clip's length. The game reports events through the static methods; each decides
/// whether a line fits.
/// </summary>
public class OneLiners : MonoBehaviour {
    /// <summary>
    /// The pitch of voices and grunts while the hellium setting is on.
    /// </summary>
    public const float HELLIUM_PITCH = 1.6f;

    /// <summary>
    /// Seconds of standing still before a line about it.
    /// </summary>
    const float STANDING_STILL_TIME = 30f;

    const string MARTY_COLOR = "#debd95";
    const string SATAN_COLOR = "#ff5a3c";

    /// <summary>
    /// Only GAME changes behaviour in this class: levelChanged and standingStill speak only in it.
    /// </summary>
    public enum State { MENU, MAP, GAME, LEVEL_EDITOR }

    /// <summary>
    /// One spoken line: the clip under Resources/OneLiners/ and its subtitle.
    /// </summary>
    public class OneLiner {
        public string clipPath;
        public string subtitle;
        public string color;
        /// <summary>
        /// Cache for the clip getter; while Resources.Load keeps returning null, each access tries
        /// the load again.
        /// </summary>
        AudioClip loadedClip;

        public OneLiner(string clipPath, string subtitle, string color) {
            this.clipPath = clipPath;
            this.subtitle = subtitle;
            this.color = color;
        }

        /// <summary>
        /// Loads on first access, so only lines actually spoken are pulled from Resources; for
        /// example, clipPath "Marty/died2" loads "OneLiners/Marty/died2".
        /// </summary>
        public AudioClip clip {
            get {
                if (loadedClip == null) {
                    loadedClip = Resources.Load<AudioClip>("OneLiners/" + clipPath);
                }
                return loadedClip;
            }
        }
    }

    /// <summary>
    /// Instance fields, built once by the static marty below; each array holds interchangeable
    /// variants for speakRandom, while single fields are spoken through speak.
    /// </summary>
    public class Marty {
        public OneLiner seumAwaits = line("seumAwaits", "Hell awaits.");
        public OneLiner[] welcomeToSeum = lines("welcomeToSeum", "Welcome to Hell.", "Welcome to Hell, speedrunner.");
        public OneLiner seumSpeedrunnersFromHell = line("seumSpeedrunnersFromHell", "Run, speedrunner, run.");
        public OneLiner dlcMustHaveRunOutOfMoney = line("dlcMustHaveRunOutOfMoney", "New levels? Satan must have run out of money.");

        public OneLiner[] welcomeSirMatty = lines("welcomeSirMatty", "Welcome back, Sir Matty.");
        public OneLiner[] welcomeSirChris = lines("welcomeSirChris", "Welcome back, Sir Chris.");
        public OneLiner[] welcomeSirSpermador = lines("welcomeSirSpermador", "Welcome back, Sir Spermador.");
        public OneLiner[] welcomeSirDeadman = lines("welcomeSirDeadman", "Welcome back, Sir Deadman.");
        public OneLiner[] welcomeSirOreo = lines("welcomeSirOreo", "Welcome back, Sir Oreo.");
        public OneLiner[] welcomeSirGentle = lines("welcomeSirGentle", "Welcome back, Sir Gentle.");
        public OneLiner[] welcomeSirBLK = lines("welcomeSirBLK", "Welcome back, Sir BLK.");
        public OneLiner[] welcomeSirManiax = lines("welcomeSirManiax", "Welcome back, Sir Maniax.");
        public OneLiner[] welcomeSirFateless = lines("welcomeSirFateless", "Welcome back, Sir Fateless.");

        public OneLiner[] imMakingGoodLevel = lines("imMakingGoodLevel", "I'm making a good level.", "This level is going to be good.");
        public OneLiner[] goodLevelIncoming = lines("goodLevelIncoming", "Good level incoming.", "Another good level incoming.");
        public OneLiner[] placePlatformLevelDone = lines("placePlatformLevelDone", "Place a platform and the level is done.");
        public OneLiner[] placeASpawnPoint = lines("placeASpawnPoint", "Place a spawn point first.");
        public OneLiner[] levelDoesntHaveBeer = lines("levelDoesntHaveBeer", "This level doesn't have a beer.");
        public OneLiner[] putPortalBeforePlaying = lines("putPortalBeforePlaying", "Put a portal in before playing.");
        public OneLiner publishedNowWeWait = line("publishedNowWeWait", "Published. Now we wait.");
        public OneLiner publishedGloryAwaits = line("publishedGloryAwaits", "Published. Glory awaits.");
        public OneLiner publishedWaitOnRoyalties = line("publishedWaitOnRoyalties", "Published. Now to wait on the royalties.");

        public OneLiner[] newLevel = lines("newLevel", "Let's go.", "Here we go again.", "Another one.");
        public OneLiner[] firstPlace = lines("firstPlace", "First place!", "Number one in the world!");
        public OneLiner[] podium = lines("podium", "On the podium!", "Top three!");
        public OneLiner[] topTen = lines("topTen", "Top ten!", "Climbing the board.");
        public OneLiner[] skullWon = lines("skullWon", "Got the skull!", "That skull is mine.");
        public OneLiner[] levelFinished = lines("levelFinished", "Done.", "Next!");
        public OneLiner[] died = lines("died", "Ouch.", "Not again.", "That hurt.");
        public OneLiner[] bouncedOff = lines("bouncedOff", "Boing!");
        public OneLiner[] beerPickedUp = lines("beerPickedUp", "Beer!", "Cold one, found.");
        public OneLiner[] baconPickedUp = lines("baconPickedUp", "Bacon!");
        public OneLiner[] presentPickedUp = lines("presentPickedUp", "A present!");
        public OneLiner[] fireballDestroyed = lines("fireballDestroyed", "Take that, fireball.");
        public OneLiner[] rocketJumped = lines("rocketJumped", "Rocket jump!");
        public OneLiner[] roarUsed = lines("roarUsed", "Roar!");
        public OneLiner[] enteredShadowWorld = lines("enteredShadowWorld", "Into the shadows.");
        public OneLiner[] standingStill = lines("standingStill", "Are we waiting for something?", "The timer isn't waiting.");
        public OneLiner[] mapGoingDown = lines("mapGoingDown", "Going down.", "Deeper into Hell.");

        /// <summary>
        /// A single line's clip has no number, e.g. "Marty/publishedNowWeWait".
        /// </summary>
        static OneLiner line(string name, string subtitle) {
            return new OneLiner("Marty/" + name, subtitle, MARTY_COLOR);
        }

        /// <summary>
        /// Variants are numbered from 1 in subtitle order: lines("died", three subtitles) gives
        /// Marty/died1, died2 and died3, and a lone variant still gets the suffix, as in
        /// Marty/bouncedOff1.
        /// </summary>
        static OneLiner[] lines(string name, params string[] subtitles) {
            OneLiner[] result = new OneLiner[subtitles.Length];
            for (int i = 0; i < subtitles.Length; i++) {
                result[i] = new OneLiner("Marty/" + name + (i + 1), subtitles[i], MARTY_COLOR);
            }
            return result;
        }
    }

    /// <summary>
    /// Built the same way as Marty, under the Satan/ folder and with Satan's subtitle colour.
    /// </summary>
    public class Satan {
        public OneLiner seumAwaits = line("seumAwaits", "Hell awaits you.");
        public OneLiner welcomeToSeum = line("welcomeToSeum", "Welcome to Hell, mortal.");
        public OneLiner seumSpeedrunnersFromHell = line("seumSpeedrunnersFromHell", "Run for your soul!");
        public OneLiner itsAGoodDayToDieSpeedrunSelector = line("itsAGoodDayToDieSpeedrunSelector", "Hardcore? It's a good day to die.");

        public OneLiner[] died = lines("died", "Ha!", "Again, mortal.");
        public OneLiner[] levelFinishedWithoutSkull = lines("levelFinishedWithoutSkull", "No skull for you.", "Too slow.");
        public OneLiner[] ritualPerformed = lines("ritualPerformed", "The ritual is performed.");
        public OneLiner[] multipleUseOfShadowWorld = lines("multipleUseOfShadowWorld", "Make up your mind.");

        static OneLiner line(string name, string subtitle) {
            return new OneLiner("Satan/" + name, subtitle, SATAN_COLOR);
        }

        static OneLiner[] lines(string name, params string[] subtitles) {
            OneLiner[] result = new OneLiner[subtitles.Length];
            for (int i = 0; i < subtitles.Length; i++) {
                result[i] = new OneLiner("Satan/" + name + (i + 1), subtitles[i], SATAN_COLOR);
            }
            return result;
        }
    }

    static public Marty marty = new Marty();
    static public Satan satan = new Satan();

    /// <summary>
    /// Made by the first line spoken; it lives across scenes.
    /// </summary>
    static public OneLiners instance;

    static State state = State.MENU;
    /// <summary>
    /// The line being spoken, or null when silent; Update, stopSpeaking and speak are its only
    /// writers.
    /// </summary>
    static OneLiner current;
    /// <summary>
    /// End of the current line in unscaled seconds, so the pause does not stretch it.
    /// </summary>
    static float speakEndTime;
    /// <summary>
    /// One reference shared by all arrays, so the repeat check only matters when the same array is
    /// picked twice in a row.
    /// </summary>
    static OneLiner lastRandom;
    /// <summary>
    /// Starts at -1 so the first level ever loaded counts as new.
    /// </summary>
    static int lastLevel = -1;
    static GameManager gameManager;
    /// <summary>
    /// True once the standing-still line was said in the current still stretch; cleared when the
    /// player moves or a level loads.
    /// </summary>
    static bool standingStillSpoken = false;

    AudioSource audioSource;

    void Awake() {
        instance = this;
        audioSource = gameObject.AddComponent<AudioSource>();
        // Without this the new source could play before a clip is set.
        audioSource.playOnAwake = false;
        // 0 makes the source fully 2D, so distance from the listener does not change the loudness.
        audioSource.spatialBlend = 0f;
    }

    void Update() {
        // Recomputed every frame so volume or mute changes apply to a line already playing; for
        // example, master 0.8 and voices 0.5 give 0.4, and either mute gives 0.
        audioSource.volume = AudioManager.muteMaster || AudioManager.muteVoices ? 0f : AudioManager.masterVolume * AudioManager.voicesVolume;
        // Uses unscaled time like speak, so a line still ends while the game is paused.
        if (current != null && Time.unscaledTime >= speakEndTime) {
            current = null;
        }
    }

    static public void changeState(State newState) {
        state = newState;
    }

    /// <summary>
    /// Speaks line. With interrupt false nothing is said while another line is still speaking;
    /// returns whether the line was spoken.
    /// </summary>
    static public bool speak(OneLiner line, bool interrupt = true) {
        // A non-interrupting call that is refused returns before the holder is created and leaves
        // the playing line alone.
        if (!interrupt && timeLeftToSpeakOut() > 0f) {
            return false;
        }
        if (instance == null) {
            GameObject holder = new GameObject("OneLiners");
            DontDestroyOnLoad(holder);
            // Unity runs Awake inside AddComponent, so instance and its audioSource are set by the
            // next line.
            holder.AddComponent<OneLiners>();
        }

        AudioClip clip = line.clip;
        float pitch = GameSettings.settings.hellium ? HELLIUM_PITCH : 1f;
        AudioSource source = instance.audioSource;
        // Stopping first is what makes an interrupting line cut off the previous one.
        source.Stop();
        source.clip = clip;
        source.pitch = pitch;
        source.volume = AudioManager.muteMaster || AudioManager.muteVoices ? 0f : AudioManager.masterVolume * AudioManager.voicesVolume;
        source.Play();

        current = line;
        // A higher pitch plays the clip faster, so the time is divided by it: a 2-second clip at
        // HELLIUM_PITCH lasts 2 / 1.6 = 1.25 seconds.
        speakEndTime = Time.unscaledTime + clip.length / pitch;
        return true;
    }

    /// <summary>
    /// Speaks one of lines, avoiding the one picked last time when there is a choice.
    /// </summary>
    static public bool speakRandom(OneLiner[] lines, bool interrupt = true) {
        // Random.Range with ints excludes the upper bound; a repeat of the last pick moves to the
        // next index, wrapping, so with three lines a repeated pick of index 2 becomes 0.
        int index = Random.Range(0, lines.Length);
        if (lines.Length > 1 && lines[index] == lastRandom) {
            index = (index + 1) % lines.Length;
        }
        // Recorded before speak, so a pick refused because another line is playing still counts as
        // the last one.
        lastRandom = lines[index];
        return speak(lines[index], interrupt);
    }

    static public void stopSpeaking() {
        if (instance != null) {
            instance.audioSource.Stop();
        }
        // Cleared even when no instance exists, so timeLeftToSpeakOut reports silence at once.
        current = null;
    }

    /// <summary>
    /// Seconds until the current line ends, 0 when nothing speaks.
    /// </summary>
    static public float timeLeftToSpeakOut() {
        if (current == null) {
            return 0f;
        }
        // The clamp covers the frames between speakEndTime passing and Update clearing current.
        return Mathf.Max(0f, speakEndTime - Time.unscaledTime);
    }

    /// <summary>
    /// The current line's subtitle at the bottom of the screen, in the speaker's colour.
    /// </summary>
    static public void drawSubtitles() {
        if (timeLeftToSpeakOut() <= 0f) {
            return;
        }
        // The stash must be paired with unstashMatrix below, or later GUI drawing would keep this
        // matrix.
        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomCenter);
        SeumUI.label(new Rect(160f, 900f, 1600f, 80f), current.subtitle, 36, TextAnchor.MiddleCenter, current.color, "black", true);
        SeumUI.unstashMatrix();
    }

    /// <summary>
    /// A level was loaded: 118 is the hub, the rest are played. A new level (not a restart) may
    /// get a line.
    /// </summary>
    static public void levelChanged(int level, GameManager manager) {
        gameManager = manager;
        // Clearing here lets each level get its own standing-still line.
        standingStillSpoken = false;
        changeState(level == 118 ? State.MAP : State.GAME);
        // A restart passes the same level number and so gets no line; the hub never gets one
        // because state is MAP there, and the 25% line does not interrupt another line.
        if (level != lastLevel && state == State.GAME && Random.value < 0.25f) {
            speakRandom(marty.newLevel, false);
        }
        lastLevel = level;
    }

    /// <summary>
    /// placePrediction: 0..2 podium place, 3 entering the top ten, 4 climbing in it, 5 an uber time
    /// with no board prediction, -1 none.
    /// </summary>
    static public void levelFinished(bool newSkull, int placePrediction) {
        // Board placement outranks a new skull: a prediction of 4 with a new skull speaks a topTen
        // line and no skull line. Predictions 5 and -1 fall through to the skull check and then to
        // the 30% chance.
        if (placePrediction == 0) {
            speakRandom(marty.firstPlace);
        } else if (placePrediction == 1 || placePrediction == 2) {
            speakRandom(marty.podium);
        } else if (placePrediction == 3 || placePrediction == 4) {
            speakRandom(marty.topTen);
        } else if (newSkull) {
            speakRandom(marty.skullWon);
        } else if (Random.value < 0.3f) {
            speakRandom(marty.levelFinished, false);
        }
    }

    static public void levelFinishedWithoutSkull() {
        // Satan comments on half of the finishes without a skull, and never over a line already
        // playing.
        if (Random.value < 0.5f) {
            speakRandom(satan.levelFinishedWithoutSkull, false);
        }
    }

    static public void died() {
        // One roll splits three ways: below 0.15 Satan speaks, from 0.15 to 0.3 Marty speaks,
        // otherwise nothing is said, giving 15%, 15% and 70%.
        float chance = Random.value;
        if (chance < 0.15f) {
            speakRandom(satan.died, false);
        } else if (chance < 0.3f) {
            speakRandom(marty.died, false);
        }
    }

    static public void ritualPerformed() {
        // Always spoken and interrupts the current line, as with the pickups below.
        speakRandom(satan.ritualPerformed);
    }

    static public void bouncedOff() {
        if (Random.value < 0.3f) {
            speakRandom(marty.bouncedOff, false);
        }
    }

    static public void beerPickedUp() {
        speakRandom(marty.beerPickedUp);
    }

    static public void baconPickedUp() {
        speakRandom(marty.baconPickedUp);
    }

    static public void presentPickedUp() {
        speakRandom(marty.presentPickedUp);
    }

    static public void fireballDestroyed() {
        // Frequent events speak by chance and only into silence, so they do not cut off rarer
        // lines.
        if (Random.value < 0.3f) {
            speakRandom(marty.fireballDestroyed, false);
        }
    }

    static public void rocketJumped() {
        if (Random.value < 0.2f) {
            speakRandom(marty.rocketJumped, false);
        }
    }

    static public void roarUsed() {
        if (Random.value < 0.2f) {
            speakRandom(marty.roarUsed, false);
        }
    }

    static public void enteredShadowWorld() {
        if (Random.value < 0.2f) {
            speakRandom(marty.enteredShadowWorld, false);
        }
    }

    static public void multipleUseOfShadowWorld() {
        // Always attempted, but only into silence.
        speakRandom(satan.multipleUseOfShadowWorld, false);
    }

    /// <summary>
    /// Called every frame with the seconds since the player last moved or looked around; one line
    /// per still stretch while playing.
    /// </summary>
    static public void standingStill(float seconds) {
        if (seconds < STANDING_STILL_TIME) {
            // Any stretch under the threshold rearms the line for the next still stretch.
            standingStillSpoken = false;
            return;
        }
        if (standingStillSpoken || state != State.GAME || gameManager == null || gameManager.gameplayState != GameManager.GameplayState.IN_GAME) {
            return;
        }
        // Takes speak's result, so a line refused because another one is playing is retried on the
        // next frame.
        standingStillSpoken = speakRandom(marty.standingStill, false);
    }

    /// <summary>
    /// The elevator goes down to a floor where nothing was started yet.
    /// </summary>
    static public void mapGoingDown(int zone) {
        // Tried every time, but never over a line already playing.
        speakRandom(marty.mapGoingDown, false);
    }
}
