/*
 * Runs the main menu scene. Update runs each frame: it polls for DLC, speaks a welcome line once,
 * updates any open overlay, and loads the scene picked through play(). OnGUI draws the one
 * sub-screen chosen by a set of boolean flags, checked in a fixed order, and its buttons set those
 * flags or call play(). play() and Update work together through playModeSignal: a button starts an
 * outro fade and records the mode, and Update changes scene only after LevelTransition or
 * SimpleTransition reports the fade is over. The extras screen and sixSixSixPercentage both tally
 * progress from Accounts.current.levels, using LevelSelector's level lists and peakLocations.
 */
using Steamworks;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour {
	public Font font;

	/// <summary>
	/// Values stored in playModeSignal. Update compares against them to decide what to load once
	/// the fade ends, and PLAY_MODE_NONE means nothing is pending.
	/// </summary>
	const int PLAY_MODE_NONE = -1;
	const int PLAY_MODE_SINGLE_PLAYER = 0;
	const int PLAY_MODE_SPEEDRUN = 1;
	const int PLAY_MODE_ENDLESS = 2;
	const int PLAY_MODE_INTRO = 3;
	const int PLAY_MODE_EP1 = 4;
	const int PLAY_MODE_EP2 = 5;
	const int PLAY_MODE_DLC1 = 6;
	const int PLAY_MODE_DLC1_INTRO = 7;
	const int PLAY_MODE_BLENDER_LEVEL = 8;

	/// <summary>
	/// Static, so it survives scene loads and the welcome line is chosen at most once per run of
	/// the game, not on every return to the menu.
	/// </summary>
	static bool welcomeLineSpoken = false;

	/// <summary>
	/// Set by play() and read every frame in Update. It keeps the chosen mode until the scene
	/// changes, except speedrun, which resets it to PLAY_MODE_NONE.
	/// </summary>
	int playModeSignal;

	bool creditsActive;
	bool quitDialogActive;
	/// <summary>
	/// Index into Strings.UI.quitDialogTitles, drawn at random when the dialog opens so the title
	/// stays fixed while it is shown.
	/// </summary>
	int dialogTitleIndex;

	/// <summary>
	/// Once true, OnGUI paints a black quad and calls Application.Quit on every GUI pass.
	/// </summary>
	bool endScreenActive;

	/// <summary>
	/// -1 means no level is pending. Any other value is written to Accounts.current.lastLevel and
	/// the Game scene is loaded once the level transition has ended.
	/// </summary>
	int levelToGoTo = -1;

	/// <summary>
	/// While true, OnGUI skips drawing the cursor.
	/// </summary>
	bool userPressedExit;

	bool extrasActive;
	bool pitActive;
	bool extendedPlayActive;
	bool showMods;

	/// <summary>
	/// Static so the chosen season persists across menu visits. It is passed by ref to SeumUI.list
	/// and used as the first index into PitOfInfamyData.leaderboards.
	/// </summary>
	static int selectedPitSeason = 0;

	/// <summary>
	/// Time of the last Game.tryToLoadDlc call. Update retries at most about once per second.
	/// </summary>
	static float lastDlcCheck = 0;
	/// <summary>
	/// Indices into Accounts.current.levels whose peakFound flags are counted. Length is the
	/// peaks-needed total in both stats tallies.
	/// </summary>
	public static int[] peakLocations = new int[] {
		( 67),
		(121),
		( 94),
		(151),
		( 11),
		(114),
		(154),
		( 12),
		(113),
		(162),
		(159),
		( 52),
		( 55),
		( 53),
		(106),
		(112),
		(147),
		(119),
		(128),
		(127),
	};

	/// <summary>
	/// Clears the level selector to no episode and no DLC, initialises every layout and subsystem
	/// the menu draws, resets the screen flags and finally starts the fade-in.
	/// </summary>
	void Start () {
		LevelSelector.selectorEp = -1;
		LevelSelector.selectorDlc = -1;

		// Starts the one-second DLC retry interval from the moment the scene loads.
		lastDlcCheck = Time.time;

		SeumUI.init();

		Game.commonInit();
		Game.lockMouseReleaseBuild();
		GameCursor.init();
		MainMenuPsd.init();
		CreditsPsd.init();
		QuitDialogPsd.init();
		LevelTransition.init();
		DemoEndScreenPsd.init();
		LevelSelectorPsd.init();
		WatchVideosPsd.init();
		LeaderboardPsd.init();
		ExtendedPlayPsd.init();
		PitOfInfamyPsd.init();
		EnterNameNewPsd.init();
		Workshop.init();

		playModeSignal = PLAY_MODE_NONE;
		creditsActive = false;
		quitDialogActive = false;
		endScreenActive = false;
		userPressedExit = false;

		// The soundtrack is only started when it is not already playing, so it is not restarted
		// from the top.
		if (!AudioManager.isPlayingMenuSoundtrack()) {
			AudioManager.playMenuSoundtrack(1);
		}

		// OneLiners may have no instance, in which case its state is left unchanged.
		if (OneLiners.instance != null) {
			OneLiners.changeState(OneLiners.State.MENU);
		}

		LevelTransition.startIntro(1);
	}

	/// <summary>
	/// Picks one of seven generic welcome lines at random. It is used whenever neither the DLC line
	/// nor a personal greeting applies.
	/// </summary>
	void speakOrdinaryWelcome() {
		OneLiners.speakRandom(new OneLiners.OneLiner[] {
			OneLiners.marty.seumAwaits,
			OneLiners.marty.welcomeToSeum[0],
			OneLiners.marty.welcomeToSeum[1],
			OneLiners.marty.seumSpeedrunnersFromHell,

			OneLiners.satan.seumAwaits,
			OneLiners.satan.welcomeToSeum,
			OneLiners.satan.seumSpeedrunnersFromHell
		}, false);
	}

	void Update() {
		// Focus is taken only while Options is closed.
		if (!Options.active) {
			SeumUI.focus();
		}

		SeumUI.update();

		{
			// Example: a check at t=3.2 sets lastDlcCheck to 3.2, and the next call happens on the
			// first frame after t=4.2.
			if (Time.time - lastDlcCheck > 1f) {
				lastDlcCheck = Time.time;
				Game.tryToLoadDlc();
			}
		}

		GameCursor.performUpdate();

		// Time.time counts from game start, so the line is chosen on the first menu frame after
		// half a second of play time. The static flag stops it repeating.
		if (!welcomeLineSpoken && Time.time > 0.5f) {
			welcomeLineSpoken = true;
			bool dlcLineSpoken = false;
			// speak reports whether the DLC line was actually spoken. If it was not, the code
			// falls through to the other welcomes.
			if (Game.hasDLC(DLC.DRUNK_SIDE_OF_THE_MOON)) dlcLineSpoken = OneLiners.speak(OneLiners.marty.dlcMustHaveRunOutOfMoney);
			if (!dlcLineSpoken) {
				// A personal greeting is only considered when level 118's buttFirst flag is set
				// and Steam is initialised. The Steam user id is then matched against the
				// SeumKnights ids, falling back to the ordinary welcome when none match.
				if (Accounts.current.levels[118].buttFirst && SeumSteam.initialized) {
					if (SeumSteam.userId == SeumKnights.MattyInce3131) {
						OneLiners.speakRandom(OneLiners.marty.welcomeSirMatty);
					}
					else if (SeumSteam.userId == SeumKnights.chrisstar123) {
						OneLiners.speakRandom(OneLiners.marty.welcomeSirChris);
					}
					else if (SeumSteam.userId == SeumKnights.ElSpermador) {
						OneLiners.speakRandom(OneLiners.marty.welcomeSirSpermador);
					}
					else if (SeumSteam.userId == SeumKnights.WWedeadman) {
						OneLiners.speakRandom(OneLiners.marty.welcomeSirDeadman);
					}
					else if (SeumSteam.userId == SeumKnights.KingOreO) {
						OneLiners.speakRandom(OneLiners.marty.welcomeSirOreo);
					}
					else if (SeumSteam.userId == SeumKnights.Gentle) {
						OneLiners.speakRandom(OneLiners.marty.welcomeSirGentle);
					}
					else if (SeumSteam.userId == SeumKnights.BLK) {
						OneLiners.speakRandom(OneLiners.marty.welcomeSirBLK);
					}
					else if (SeumSteam.userId == SeumKnights.Maniax) {
						OneLiners.speakRandom(OneLiners.marty.welcomeSirManiax);
					}
					else if (SeumSteam.userId == SeumKnights.Fateless) {
						OneLiners.speakRandom(OneLiners.marty.welcomeSirFateless);
					}
					else {
						speakOrdinaryWelcome();
					}
				}
				else {
					speakOrdinaryWelcome();
				}
			}
		}

		// Like the play-mode branch below, this waits for LevelTransition to report its fade has
		// ended before switching scenes.
		if (levelToGoTo != -1 && LevelTransition.transitionEnded()) {
			Game.startedFrom = StartedFrom.DEFAULT;
			Accounts.current.lastLevel = levelToGoTo;
			SceneManager.LoadScene("Game");
		}
		// Each overlay is updated only while its active flag is set. SpeedrunSelector also
		// receives this menu instance.
		if (Options.active) {
			Options.update();
		}
		if (Workshop.active) {
			Workshop.update();
		}
		if (SpeedrunSelector.active) {
			SpeedrunSelector.update(this);
		}

		// Scene changes happen only after the outro started by play() has finished. selectorEp and
		// selectorDlc tell the LevelSelector scene what to show: -1/-1 for the main game, 0 or 1
		// for an episode, and selectorDlc 0 for the first DLC.
		if (LevelTransition.transitionEnded()) {
			if (playModeSignal == PLAY_MODE_SINGLE_PLAYER) {
				LevelSelector.selectorEp = -1;
				LevelSelector.selectorDlc = -1;
				SceneManager.LoadScene("LevelSelector");
			}
			else if (playModeSignal == PLAY_MODE_EP1) {
				LevelSelector.selectorEp = 0;
				LevelSelector.selectorDlc = -1;
				SceneManager.LoadScene("LevelSelector");
			}
			else if (playModeSignal == PLAY_MODE_EP2) {
				LevelSelector.selectorEp = 1;
				LevelSelector.selectorDlc = -1;

				SceneManager.LoadScene("LevelSelector");
			}
			else if (playModeSignal == PLAY_MODE_DLC1){
				LevelSelector.selectorEp = -1;
				LevelSelector.selectorDlc = 0;
				SceneManager.LoadScene("LevelSelector");
			}
			else if (playModeSignal == PLAY_MODE_SPEEDRUN) {
				// Speedrun stays in this scene. It opens the selector overlay and clears the
				// signal so this branch runs only once.
				SpeedrunSelector.active = true;
				playModeSignal = PLAY_MODE_NONE;
			}
			else if (playModeSignal == PLAY_MODE_ENDLESS) {
				SceneManager.LoadScene("EndlessMode");
			}
			else if (playModeSignal == PLAY_MODE_BLENDER_LEVEL) {
				SceneManager.LoadScene("Game");
			}
		}

		// The intro modes are requested with play(..., false) after SimpleTransition.startOutro,
		// so they wait on that fade rather than LevelTransition. Music, looped sounds and speech
		// are stopped before loading.
		if (playModeSignal == PLAY_MODE_INTRO && !SimpleTransition.inProgress()) {
			AudioManager.stopPlayingSoundtrack();
			AudioManager.stopLooped2DSounds();
			OneLiners.stopSpeaking();
			// returnTo is 1 when the intro is reached from the play screen and 2 from the extras
			// screen.
			Strip.returnTo = 1;
			SceneManager.LoadScene("StripIntro");
		}

		if (playModeSignal == PLAY_MODE_DLC1_INTRO && !SimpleTransition.inProgress()) {
			AudioManager.stopPlayingSoundtrack();
			AudioManager.stopLooped2DSounds();
			OneLiners.stopSpeaking();
			SceneManager.LoadScene("DLC1Intro");
		}
	}

	/// <summary>
	/// The third argument to draw_marty oscillates. (1+sin 3t)*0.5 spans 0..1 and (1+cos
	/// 3.66t)*0.25 spans 0..0.5, so the halved sum spans 0..0.75; at t=0 it is (0.5+0.5)*0.5 = 0.5.
	/// </summary>
	static void drawAnimatedBackground() {
		MainMenuPsd.draw_background(0, 0, 1, 1, 1, 1);
		MainMenuPsd.draw_marty(0, 0, ((1 + Mathf.Sin(Time.time * 3)) * 0.5f + (1 + Mathf.Cos(Time.time * 3.66f)) * 0.25f) * 0.5f, 1, 1, 1);
	}

	/// <summary>
	/// Draws one screen per pass, chosen by the first true flag in the if/else chain, then the quit
	/// dialog, subtitles, revision label, announcement, cursor and transitions. Each
	/// stashAndReplaceMatrix is paired with an unstashMatrix, and the outer stash below is undone
	/// just before the transitions.
	/// </summary>
	void OnGUI () {
		SeumUI.recalculateMatrices();

		SeumUI.initFont(font);

		GameCursor.show = true;
		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);

		// These don't need SceneTransition.
		if (Options.active) {
			SeumUI.stashAndReplaceMatrix(SeumUI.responsiveZoomMiddleCenter);
			drawAnimatedBackground();
			SeumUI.unstashMatrix();
			Options.draw();
		}
		else if (SpeedrunSelector.active) {
			SeumUI.stashAndReplaceMatrix(SeumUI.responsiveZoomMiddleCenter);
			drawAnimatedBackground();
			SeumUI.unstashMatrix();
			SpeedrunSelector.draw();
		}
		else if (creditsActive) {
			SeumUI.stashAndReplaceMatrix(SeumUI.responsiveZoomMiddleCenter);
			CreditsPsd.draw_background(0, 0, 1, 1, 1, 1);
			SeumUI.unstashMatrix();
			SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomCenter);
			if (SeumUI.button(CreditsPsd.buttonBack_rect, Strings.UI.back)) {
				creditsActive = false;
			}
			SeumUI.unstashMatrix();
			SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomRight);
			CreditsPsd.draw_pine(0, 0, 1, 1, 1, 1);
			CreditsPsd.draw_headup(0, 0, 1, 1, 1, 1);
			SeumUI.unstashMatrix();
			SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
			CreditsPsd.draw_credits(0, 0, 1, 1, 1, 1);
			SeumUI.unstashMatrix();
			SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopCenter);
			CreditsPsd.draw_title(0, 0, 1, 1, 1, 1);
			SeumUI.unstashMatrix();
		}
		else if (endScreenActive) {
			SeumUI.quad(new Rect(0, 0, 1920, 1080), new Color(0f, 0f, 0f, 1f));

			Application.Quit();
		}
		else if (extrasActive) {
			SeumUI.stashAndReplaceMatrix(SeumUI.responsiveZoomMiddleCenter);
			drawAnimatedBackground();
			SeumUI.unstashMatrix();

			SeumUI.fullscreenQuad(SeumUI.transparentBlack);
			WatchVideosPsd.draw_box(0, 0, 1, 1, 1, 1);
			SeumUI.label(new Rect(WatchVideosPsd.title_area_x, WatchVideosPsd.title_area_y, WatchVideosPsd.title_area_width, WatchVideosPsd.title_area_height), Strings.UI.extras, 40, TextAnchor.MiddleCenter, "#debd95");

			// Each video button stops music, looped sounds and speech before loading its strip
			// scene. It also sets Strip.returnTo to 2.
			if (SeumUI.button(WatchVideosPsd.intro_rect, Strings.UI.extrasWatchIntro)) {
				AudioManager.stopPlayingSoundtrack();
				AudioManager.stopLooped2DSounds();
				OneLiners.stopSpeaking();
				Strip.returnTo = 2;
				SceneManager.LoadScene("StripIntro");
			}

			// The two outro buttons appear only once levels 136 and 137 respectively are finished.
			if (Accounts.current.levels[136].finished) {
				if (SeumUI.button(WatchVideosPsd.outro1_rect, Strings.UI.extrasWatchOutroFirst)) {
					AudioManager.stopPlayingSoundtrack();
					AudioManager.stopLooped2DSounds();
					OneLiners.stopSpeaking();
					Strip.returnTo = 2;
					SceneManager.LoadScene("StripOutro1");
				}
			}

			if (Accounts.current.levels[137].finished) {
				if (SeumUI.button(WatchVideosPsd.outro2_rect, Strings.UI.extrasWatchOutroSecond)) {
					AudioManager.stopPlayingSoundtrack();
					AudioManager.stopLooped2DSounds();
					OneLiners.stopSpeaking();
					Strip.returnTo = 2;
					SceneManager.LoadScene("StripOutro2");
				}
			}

			if (SeumUI.button(WatchVideosPsd.back_rect, Strings.UI.back)) {
				extrasActive = false;
			}

			WatchVideosPsd.draw_globalStats_background(0, 0, 1, 1, 1, 1);

			// Main-game progress: per-zone counts from LevelSelector for normal skulls, uber
			// skulls and taunts, each shown out of 91.
			int zone1Skull1LevelCount = 0;
			int zone1Skull2LevelCount = 0;
			int zone1TauntCount = 0;

			int timesFinished = 0;
			int timesDied = 0;
			int timesReset = 0;
			int timesStarted = 0;

			for (int i=0; i<LevelSelector.levelMapping.Length; i++) {
				zone1Skull1LevelCount += LevelSelector.skullsForZone(i, 1);
				zone1Skull2LevelCount += LevelSelector.skullsForZone(i, 2);
				zone1TauntCount += LevelSelector.tauntsForZone(i);
			}

			// Lifetime counters are summed over the first 200 entries of levels, so that array
			// must hold at least 200.
			for (int i=0; i<200; i++) {
				LevelData data = Accounts.current.levels[i];
				timesFinished += data.timesFinished;
				timesDied += data.timesDied;
				timesReset += data.timesReset;
				timesStarted += data.timesStarted;
			}

			// Kept as float so the percentage division below is not integer division.
			float zone1UniqueLevelsCompleted = zone1Skull1LevelCount + zone1Skull2LevelCount + zone1TauntCount;

			int zone1Skull1LevelsNeeded = 91;
			int zone1Skull2LevelsNeeded = 91;
			int zone1TauntsNeededCount = 91;

			WatchVideosPsd.draw_globalStats_background(0, 0, 1, 1, 1, 1);

			SeumUI.label(WatchVideosPsd.globalStats_skullsNormal_area_rect, string.Format("{0}/{1}", zone1Skull1LevelCount, zone1Skull1LevelsNeeded), 20, TextAnchor.MiddleCenter, "#debd95");
			SeumUI.label(WatchVideosPsd.globalStats_skullsUber_area_rect, string.Format("{0}/{1}", zone1Skull2LevelCount, zone1Skull2LevelsNeeded), 20, TextAnchor.MiddleCenter, "#debd95");
			SeumUI.label(WatchVideosPsd.globalStats_taunts_area_rect, string.Format("{0}/{1}", zone1TauntCount, zone1TauntsNeededCount), 20, TextAnchor.MiddleCenter, "#debd95");

			SeumUI.label(WatchVideosPsd.globalStats_totalText_area_rect, Strings.UI.completed, SeumUI.fontSize(Strings.UI.completed, 24, 16), TextAnchor.MiddleCenter, "#debd95");
			// Example: 136 of 273 items gives 136/273*100 = 49.8, which the int cast truncates to
			// 49.
			int percentage = (int)(zone1UniqueLevelsCompleted / (zone1Skull1LevelsNeeded + zone1Skull2LevelsNeeded + zone1TauntsNeededCount) * 100);

			SeumUI.label(WatchVideosPsd.globalStats_totalValue_area_rect, percentage.ToString() + "%", 24, TextAnchor.MiddleCenter, "#debd95");

			int statsLabelFontSize = GameSettings.isRussianLanguage() ? 20 : 32;
			string zone1Label = "<color=#f7af6a><size=" + SeumUI.fontSize(Strings.UI.gameStats, statsLabelFontSize, 15) + ">" + Strings.UI.gameStats + "</size></color>";
			// This sets alignment on the shared skin's label style before the rich-text GUI.Label.
			// The change stays in effect for later GUI.Label calls using that style.
			GUI.skin.label.alignment = TextAnchor.MiddleLeft;
			GUI.Label(WatchVideosPsd.globalStats_zoneName_area_rect, zone1Label);
			
			SeumUI.label(WatchVideosPsd.globalStats_finishes_area_rect, Strings.UI.finishes, SeumUI.fontSize(Strings.UI.finishes, 24, 10), TextAnchor.MiddleCenter, "#debd95");
			SeumUI.label(WatchVideosPsd.globalStats_finishesValue_area_rect, timesFinished.ToString(), 24, TextAnchor.MiddleCenter, "#debd95");
			SeumUI.label(WatchVideosPsd.globalStats_deaths_area_rect, Strings.UI.deaths, SeumUI.fontSize(Strings.UI.deaths, 24, 10), TextAnchor.MiddleCenter, "#debd95");
			SeumUI.label(WatchVideosPsd.globalStats_deathsValue_area_rect, timesDied.ToString(), 24, TextAnchor.MiddleCenter, "#debd95");
			SeumUI.label(WatchVideosPsd.globalStats_restarts_area_rect, Strings.UI.restarts, SeumUI.fontSize(Strings.UI.restarts, 24, 10), TextAnchor.MiddleCenter, "#debd95");
			SeumUI.label(WatchVideosPsd.globalStats_restartsValue_area_rect, timesReset.ToString(), 24, TextAnchor.MiddleCenter, "#debd95");
			SeumUI.label(WatchVideosPsd.globalStats_tries_area_rect, Strings.UI.tries, SeumUI.fontSize(Strings.UI.tries, 24, 10), TextAnchor.MiddleCenter, "#debd95");
			SeumUI.label(WatchVideosPsd.globalStats_triesValue_area_rect, timesStarted.ToString(), 24, TextAnchor.MiddleCenter, "#debd95");

			WatchVideosPsd.draw_sixSixSixStats_background(0, 0, 1, 1, 1, 1);

			// Bonus tally: skulls are counted over hellikuLevels and secretLevels, presents are
			// taunts found on hellikuLevels, peaks come from peakLocations, and taunts from
			// secretLevels plus level 118.
			int totalSkullsNormalCount = 0;
			int totalSkullsUberCount = 0;
			int totalTauntsNeededCount = 0;
			int peaksFoundCount = 0;
			int presentsUnlockedCount = 0;
			int totalSkullsNormalNeeded = LevelSelector.hellikuLevels.Length + LevelSelector.secretLevels.Length;
			int totalSkullsUberNeeded = totalSkullsNormalNeeded;
			// The +1 is the slot for level 118's taunt, counted after the loops.
			int totalTauntsNeeded = LevelSelector.secretLevels.Length + 1;
			int totalPresentsNeeded = LevelSelector.hellikuLevels.Length;
			int totalPeaksNeeded = peakLocations.Length;

			for (int i = 0; i < peakLocations.Length; i++) {
				int peakIndex = peakLocations[i];
				LevelData peakData = Accounts.current.levels[peakIndex];

				if (peakData.peakFound) {
					peaksFoundCount++;
				}
			}

			for (int i = 0; i < LevelSelector.hellikuLevels.Length; i++) {
				int hellikuIndex = LevelSelector.hellikuLevels[i];
				LevelData data = Accounts.current.levels[hellikuIndex];
				if (data.tauntFound) {
					presentsUnlockedCount++;
				}
				if (data.skullWonTier >= 1) {
					totalSkullsNormalCount++;
				}
				if (data.skullWonTier >= 2) {
					totalSkullsUberCount++;
				}
			}
			// Entries 165 and 181 are skipped, each removing one from the skull and taunt totals.
			// Example: with 10 secret levels including both, totalTauntsNeeded goes from 11 to 9.
			for (int i = 0; i < LevelSelector.secretLevels.Length; i++) {
				if (LevelSelector.secretLevels[i] == 165) {
					totalSkullsNormalNeeded--;
					totalSkullsUberNeeded--;
					totalTauntsNeeded--;
					continue;
				}

				if (LevelSelector.secretLevels[i] == 181) {
					totalSkullsNormalNeeded--;
					totalSkullsUberNeeded--;
					totalTauntsNeeded--;
					continue;
				}

				LevelData data = Accounts.current.levels[LevelSelector.secretLevels[i]];
				if (data.tauntFound) {
					totalTauntsNeededCount++;
				}
				if (data.skullWonTier >= 1) {
					totalSkullsNormalCount++;
				}
				if (data.skullWonTier >= 2) {
					totalSkullsUberCount++;
				}
			}

			if (Accounts.current.levels[118].tauntFound) {
				totalTauntsNeededCount++;
			}

			{
				WatchVideosPsd.draw_sixSixSixStats_background(0, 0, 1, 1, 1, 1);
				SeumUI.label(WatchVideosPsd.sixSixSixStats_skullsNormal_area_rect, string.Format("{0}/{1}", totalSkullsNormalCount, totalSkullsNormalNeeded), 20, TextAnchor.MiddleCenter, "#debd95");
				SeumUI.label(WatchVideosPsd.sixSixSixStats_skullsUber_area_rect, string.Format("{0}/{1}", totalSkullsUberCount, totalSkullsUberNeeded), 20, TextAnchor.MiddleCenter, "#debd95");
				SeumUI.label(WatchVideosPsd.sixSixSixStats_taunts_area_rect, string.Format("{0}/{1}", totalTauntsNeededCount, totalTauntsNeeded), 20, TextAnchor.MiddleCenter, "#debd95");
				SeumUI.label(WatchVideosPsd.sixSixSixStats_peaks_area_rect, string.Format("{0}/{1}", peaksFoundCount, totalPeaksNeeded), 20, TextAnchor.MiddleCenter, "#debd95");
				SeumUI.label(WatchVideosPsd.sixSixSixStats_presents_area_rect, string.Format("{0}/{1}", presentsUnlockedCount, totalPresentsNeeded), 20, TextAnchor.MiddleCenter, "#debd95");

				SeumUI.label(WatchVideosPsd.sixSixSixStats_totalText_area_rect, Strings.UI.completed, SeumUI.fontSize(Strings.UI.completed, 24, 16), TextAnchor.MiddleCenter, "#debd95");
				// The bonus total comes from sixSixSixPercentage, which recounts with its own
				// exclusion list. The fullGame value below reuses this screen's percentage.
				SeumUI.label(WatchVideosPsd.sixSixSixStats_totalValue_area_rect, sixSixSixPercentage().ToString() + "%", 24, TextAnchor.MiddleCenter, "#debd95");


				int statsSixLabelFontSize = GameSettings.isRussianLanguage() ? 20 : 32;
				string sixSixSixZoneLabel = "<color=#f7af6a><size=" + SeumUI.fontSize(Strings.UI.bonusStats, statsSixLabelFontSize, 15) + ">" + Strings.UI.bonusStats + "</size></color>";

				GUI.skin.label.alignment = TextAnchor.MiddleLeft;
				GUI.Label(WatchVideosPsd.sixSixSixStats_zoneName_area_rect, sixSixSixZoneLabel);
				SeumUI.label(WatchVideosPsd.sixSixSixStats_fullGame_area_rect
					, Strings.UI.completed
					, SeumUI.fontSize(Strings.UI.completed, 24, 10)
					, TextAnchor.MiddleCenter
					, "#debd95"
				);

				SeumUI.label(WatchVideosPsd.sixSixSixStats_fullGameValue_area_rect, percentage.ToString() + "%", 24, TextAnchor.MiddleCenter, "#debd95");
				SeumUI.label(WatchVideosPsd.sixSixSixStats_timePlayed_area_rect, Strings.UI.timePlayed, SeumUI.fontSize(Strings.UI.timePlayed, 24, 10), TextAnchor.MiddleCenter, "#debd95");
				// Example: playTime 5400 / 60 / 60 = 1.5, shown as "1.50h".
				SeumUI.label(WatchVideosPsd.sixSixSixStats_timePlayedValue_area_rect, ((float)Accounts.current.playTime / 60f / 60f).ToString("0.00") + "h", 24, TextAnchor.MiddleCenter, "#debd95");
			}
		}
		else if (pitActive) {
			SeumUI.stashAndReplaceMatrix(SeumUI.responsiveZoomMiddleCenter);
			PitOfInfamyPsd.draw_background(0, 0, 1, 1, 1, 1);
			SeumUI.unstashMatrix();
			SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomCenter);
			if (SeumUI.button(PitOfInfamyPsd.buttonBack_rect, Strings.UI.back)) {
				pitActive = false;
			}
			SeumUI.unstashMatrix();



			SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopCenter);
			// The season list sits at the top. Its selection picks which set of three boards
			// (individual levels, speedruns, endless) is drawn below.
			SeumUI.list(PitOfInfamyPsd.seasonSelector_rect, ref selectedPitSeason, Strings.UI.seasons);
			SeumUI.unstashMatrix();


			// Each board is placed with a matrix anchored at the screen centre, offset by its
			// layout rect position minus 1400 and 214.
			Hud.drawScoresStatic(PitOfInfamyData.leaderboards[selectedPitSeason][0], Strings.UI.individualLevels, false, SeumUI.responsiveMatrix(0.5f, 0.5f, PitOfInfamyPsd.individual_area_rect.x - 1400, PitOfInfamyPsd.individual_area_rect.y - 214));
			Hud.drawScoresStatic(PitOfInfamyData.leaderboards[selectedPitSeason][1], Strings.UI.speedruns, false, SeumUI.responsiveMatrix(0.5f, 0.5f, PitOfInfamyPsd.speedrun_area_rect.x - 1400, PitOfInfamyPsd.speedrun_area_rect.y - 214));
			Hud.drawScoresStatic(PitOfInfamyData.leaderboards[selectedPitSeason][2], Strings.UI.endlessMode, true, SeumUI.responsiveMatrix(0.5f, 0.5f, PitOfInfamyPsd.endless_area_rect.x - 1400, PitOfInfamyPsd.endless_area_rect.y - 214));
		}
		else if (extendedPlayActive) {
			SeumUI.stashAndReplaceMatrix(SeumUI.responsiveZoomMiddleCenter);

			drawAnimatedBackground();

			SeumUI.unstashMatrix();

			SeumUI.fullscreenQuad(SeumUI.transparentBlack);

			ExtendedPlayPsd.draw_box(0, 0, 1, 1, 1, 1);

			SeumUI.label(ExtendedPlayPsd.regularText_area_rect, Strings.UI.singlePlayerDescription, SeumUI.fontSize(Strings.UI.extendedPlayEP2, 30, 40), TextAnchor.MiddleRight, "#debd95");
			if (SeumUI.button(ExtendedPlayPsd.regular_rect, Strings.UI.buttonPlay)) {
				// While introData is 0, Play fades to black and runs the intro scene instead of
				// opening the level selector.
				if (Accounts.current.introData == 0) {
					SimpleTransition.startOutro(Color.black);
					play(PLAY_MODE_INTRO, false);
				} else {
					play(PLAY_MODE_SINGLE_PLAYER);
				}
			}

			SeumUI.label(ExtendedPlayPsd.ep1Text_area_rect, Strings.UI.extendedPlayEP1, SeumUI.fontSize(Strings.UI.extendedPlayEP1, 30, 40), TextAnchor.MiddleRight, "#debd95");
			if (SeumUI.button(ExtendedPlayPsd.ep1_rect, Strings.UI.buttonPlay)) {
				play(PLAY_MODE_EP1);
			}

			SeumUI.label(ExtendedPlayPsd.ep2Text_area_rect, Strings.UI.extendedPlayEP2, SeumUI.fontSize(Strings.UI.extendedPlayEP2, 30, 40), TextAnchor.MiddleRight, "#debd95");
			if (SeumUI.button(ExtendedPlayPsd.ep2_rect, Strings.UI.buttonPlay)) {
				play(PLAY_MODE_EP2);
			}

			SeumUI.label(ExtendedPlayPsd.dlc1Text_area_rect, Strings.UI.dlc1Description, SeumUI.fontSize(Strings.UI.extendedPlayEP2, 30, 40), TextAnchor.MiddleRight, "#debd95");
			// The DLC slot has three states: Play when hasDLC is true, Install when only ownsDLC
			// is true, otherwise a button that opens the Steam store overlay. Both Steam calls use
			// the first entry of Game.dlcSteamIds.
			if (Game.hasDLC(DLC.DRUNK_SIDE_OF_THE_MOON)) {
				if (SeumUI.button(ExtendedPlayPsd.dlc1_rect, Strings.UI.buttonPlay)) {
					// The first DLC is routed through its intro scene until playedDLC1Intro is
					// set.
					if (!Accounts.current.playedDLC1Intro) {
						SimpleTransition.startOutro(Color.black);
						play(PLAY_MODE_DLC1_INTRO, false);
					}
					else {
						play(PLAY_MODE_DLC1);
					}
				}
			}
			else if (Game.ownsDLC(DLC.DRUNK_SIDE_OF_THE_MOON)) {
				if (SeumUI.button(ExtendedPlayPsd.dlc1_rect, Strings.UI.buttonInstallDLC, ButtonType.Selected)) {
					SteamApps.InstallDLC(new AppId_t(Game.dlcSteamIds[0]));
				}
			}
			else if (SeumUI.button(ExtendedPlayPsd.dlc1_rect, Strings.UI.buttonGetDLC, ButtonType.Green)) {
				SteamFriends.ActivateGameOverlayToStore(new AppId_t(Game.dlcSteamIds[0]), EOverlayToStoreFlag.k_EOverlayToStoreFlag_None);
			}

			if (SeumUI.button(ExtendedPlayPsd.back_rect, Strings.UI.back)) {
				extendedPlayActive = false;
			}
		}
		else if (Workshop.active) {
			drawAnimatedBackground();
			Workshop.draw();
		}


		// These need the SceneTransition fade.
		else {
			SeumUI.stashAndReplaceMatrix(SeumUI.responsiveZoomMiddleCenter);

			drawAnimatedBackground();

			SeumUI.unstashMatrix();

			SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopLeft);
			MainMenuPsd.draw_seum(0, 0, 1, 1, 1, 1);
			SeumUI.unstashMatrix();

			// While the quit dialog is open, the menu beneath is drawn but not interactive.
			// interactiveCache records that interactivity must be switched back on after these
			// buttons.
			bool interactiveCache = quitDialogActive;
			if (quitDialogActive) {
				SeumUI.interactive = false;
			}

			SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomLeft);
			MainMenuPsd.draw_pine(0, 0, 1, 1, 1, 1);
			// The pine artwork is itself a clickable area that opens credits, alongside the
			// Credits button.
			if (SeumUI.area(MainMenuPsd.pine_rect)) {
				creditsActive = true;
			}
			MainMenuPsd.draw_headup(0, 0, 1, 1, 1, 1);
			SeumUI.unstashMatrix();

			SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopRight);
			// Without Steam the Workshop button is drawn disabled.
			if (SeumUI.button(MainMenuPsd.buttonWorkshop_rect, Strings.UI.workshop, SeumSteam.initialized ? ButtonType.Normal : ButtonType.Disabled)) {
				Workshop.active = true;
			}

			if (SeumUI.button(MainMenuPsd.buttonSinglePlayer_rect, Strings.UI.singlePlayer)) {
				extendedPlayActive = true;
			}
			// Passing false starts no level outro. The selector opens on the next Update in which
			// LevelTransition reports ended.
			if (SeumUI.button(MainMenuPsd.buttonSpeedrun_rect, Strings.UI.speedrun)) {
				play(PLAY_MODE_SPEEDRUN, false);
			}
			if (SeumUI.button(MainMenuPsd.buttonEndless_rect, Strings.UI.endlessMode)) {
				play(PLAY_MODE_ENDLESS);
			}

			SeumUI.unstashMatrix();


			// Drawn at fixed coordinates in the outer responsiveMiddleCenter matrix rather than
			// from a MainMenuPsd rect. Pressing it hands a web address to Application.OpenURL.
			if (SeumUI.button(new Rect(1519, 394, 284, 141), "Seum Tool", ButtonType.Normal, 26, string.Empty)) {
				Application.OpenURL("https://leaderboard-tool.example/");
			}


			if (SeumSteam.initialized) {
				SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomCenter);
				MainMenuPsd.draw_steamNameBackground(0, 0, 1, 1, 1, 1);
				SeumUI.label(MainMenuPsd.steamName_area_rect, SeumSteam.playerName, 38, TextAnchor.MiddleCenter, "#debd95", "black");
				SeumUI.unstashMatrix();
			}

			SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomRight);
			{
				if (SeumUI.button(MainMenuPsd.buttonPitOfFame_rect, Strings.UI.pitOfFame)) {
					pitActive = true;
				}
				if (SeumUI.button(MainMenuPsd.buttonExtras_rect, Strings.UI.extras)) {
					extrasActive = true;
				}

				if (SeumUI.button(MainMenuPsd.buttonOptions_rect, Strings.UI.options)) {
					Options.active = true;
					Options.inGame = false;
				}
				if (SeumUI.button(MainMenuPsd.buttonCredits_rect, Strings.UI.credits)) {
					creditsActive = true;
				}
				if (SeumUI.button(MainMenuPsd.buttonExit_rect, Strings.UI.quit)) {
					quitDialogActive = true;
					// Random.Range with int bounds excludes the maximum, so the index is valid for
					// any non-empty title array.
					dialogTitleIndex = UnityEngine.Random.Range(0, Strings.UI.quitDialogTitles.Length);
				}
			}
			SeumUI.unstashMatrix();

			if (interactiveCache) {
				SeumUI.interactive = true;
			}
		}


		// Always draw the dialog if it's active, to allow our quit popup to appear over the End Screen without issue.
		if (quitDialogActive) {
			SeumUI.fullscreenQuad(SeumUI.transparentBlack);

			QuitDialogPsd.draw_box(0, 0, 1, 1, 1, 1);

			SeumUI.label(QuitDialogPsd.title_area_rect, Strings.UI.quitDialogTitles[dialogTitleIndex], 46, TextAnchor.MiddleCenter, "#debd95");
			// Yes sets endScreenActive, so the next pass blacks the screen and quits.
			// quitDialogActive stays true, so the dialog keeps drawing over it.
			if (SeumUI.button(QuitDialogPsd.yes_rect, Strings.UI.yes)) {
				endScreenActive = true;
			}
			if (SeumUI.button(QuitDialogPsd.no_rect, Strings.UI.no)) {
				quitDialogActive = false;
			}
		}

		OneLiners.drawSubtitles();

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomLeft);
		SeumUI.label(MainMenuPsd.rev_area_rect, "rev. " + 3319, 18, TextAnchor.LowerLeft, "#666666");
		SeumUI.unstashMatrix();

		Hud.drawAnnouncement();

		if (!userPressedExit) {
			GameCursor.draw();
		}
		// Closes the outer matrix opened at the top. The two transitions are drawn last, so they
		// cover everything drawn earlier in this pass.
		SeumUI.unstashMatrix();

		LevelTransition.draw();
		SimpleTransition.draw();
	}

	/// <summary>
	/// Returns the main-game percentage plus the bonus share scaled to 566. With every count at its
	/// needed total that is 100 + 566 = 666. It is static and reads only account and LevelSelector
	/// data, so it does not depend on this menu's state.
	/// </summary>
	public static int sixSixSixPercentage(){
		int zone1Skull1LevelCount = 0;
		int zone1Skull2LevelCount = 0;
		int zone1TauntCount = 0;

		int timesFinished = 0;
		int timesDied = 0;
		int timesReset = 0;
		int timesStarted = 0;

		for (int i=0; i<LevelSelector.levelMapping.Length; i++) {
			// Uses the Original variants of the LevelSelector zone counters, unlike the extras
			// screen.
			zone1Skull1LevelCount += LevelSelector.skullsForZoneOriginal(i, 1);
			zone1Skull2LevelCount += LevelSelector.skullsForZoneOriginal(i, 2);
			zone1TauntCount += LevelSelector.tauntsForZoneOriginal(i);
		}

		for (int i=0; i<200; i++) {
			LevelData data = Accounts.current.levels[i];
			timesFinished += data.timesFinished;
			timesDied += data.timesDied;
			timesReset += data.timesReset;
			timesStarted += data.timesStarted;
		}

		float zone1UniqueLevelsCompleted = zone1Skull1LevelCount + zone1Skull2LevelCount + zone1TauntCount;

		int zone1Skull1LevelsNeeded = 91;
		int zone1Skull2LevelsNeeded = 91;
		int zone1TauntsNeededCount = 91;

		int percentage = (int)(zone1UniqueLevelsCompleted / (zone1Skull1LevelsNeeded + zone1Skull2LevelsNeeded + zone1TauntsNeededCount) * 100);



        {
			int peaksFoundCount = 0;
			int presentsUnlockedCount = 0;
			int totalSkullsNormalCount = 0;
			int totalSkullsUberCount = 0;
			int totalTauntsNeededCount = 0;

			int totalSkullsNormalNeeded = LevelSelector.hellikuLevels.Length + LevelSelector.secretLevels.Length;
			int totalSkullsUberNeeded = totalSkullsNormalNeeded;
			int totalTauntsNeeded = LevelSelector.secretLevels.Length + 1;
			int totalPeaksNeeded = peakLocations.Length; //20
			int totalPresentsNeeded = LevelSelector.hellikuLevels.Length;

			for (int i=0; i<peakLocations.Length; i++) {
				int peakIndex = peakLocations[i];
				LevelData peakData = Accounts.current.levels[peakIndex];

				if (peakData.peakFound) {
					peaksFoundCount++;
				}
			}

			for (int i=0; i<LevelSelector.hellikuLevels.Length; i++) {
				int hellikuIndex = LevelSelector.hellikuLevels[i];
				LevelData data = Accounts.current.levels[hellikuIndex];
				if (data.tauntFound) {
					presentsUnlockedCount++;
				}
				if (data.skullWonTier >= 1) {
					totalSkullsNormalCount++;
				}
				if (data.skullWonTier >= 2) {
					totalSkullsUberCount++;
				}
			}
			for (int i=0; i<LevelSelector.secretLevels.Length; i++) {
				int sIndex = LevelSelector.secretLevels[i];

				// Five secret-level entries are excluded here, each lowering the three needed
				// totals by one.
				if (sIndex == 165 ||
					sIndex == 167 ||
					sIndex == 143 ||
					sIndex == 111
				) 
				{
					totalSkullsNormalNeeded--;
					totalSkullsUberNeeded--;
					totalTauntsNeeded--;
					continue;
				}

				if (sIndex == 181)
				{
					totalSkullsNormalNeeded--;
					totalSkullsUberNeeded--;
					totalTauntsNeeded--;
					continue;
				}

				LevelData data = Accounts.current.levels[LevelSelector.secretLevels[i]];
				if (data.tauntFound) {
					totalTauntsNeededCount++;
				}
				if (data.skullWonTier >= 1) {
					totalSkullsNormalCount++;
				}
				if (data.skullWonTier >= 2) {
					totalSkullsUberCount++;
				}
			}

			if (Accounts.current.levels[118].tauntFound) {
				totalTauntsNeededCount++;
			}

			// The float cast on the denominator makes this real division before scaling and
			// truncation. Example: 60 of 120 bonus items gives 0.5*566 = 283.
			int percentage2 = (int)((
				peaksFoundCount + 
				presentsUnlockedCount +
				totalTauntsNeededCount +
				totalSkullsUberCount +
				totalSkullsNormalCount
				) / 
				((float)(
				totalTauntsNeeded + 
				totalSkullsUberNeeded + 
				totalSkullsNormalNeeded +
				totalPresentsNeeded +
				totalPeaksNeeded
				)
				) * 566);

			return percentage + percentage2;
		}
	}

	/// <summary>
	/// Optionally starts the LevelTransition outro and records the mode for Update to act on.
	/// Callers wanting a SimpleTransition fade start it themselves and pass false.
	/// </summary>
	void play (int mode, bool levelTransition = true) {
		if (levelTransition) LevelTransition.startOutro(true);
		playModeSignal = mode;
	}

	/// <summary>
	/// Unity calls LateUpdate after every Update of the frame, so the shared late-frame work runs
	/// after the menu logic above.
	/// </summary>
	void LateUpdate () {
		Game.commonLateUpdate();
	}
}
