/*
 * Implements the in-game Steam Workshop screen as static state that init prepares, update polls
 * every frame and draw renders every GUI pass. It has two tabs: levels the player is subscribed
 * to, and the player's own local levels. Subscribed items come from asynchronous Steam UGC
 * queries, whose call results pass each returned item through fillMapInfo into subscribedMapInfos,
 * sorted newest download first. Local levels come from scanning the UGC folder under
 * persistentDataPath; each level folder holds Content/Level.sap, an optional Preview.jpg and an
 * Id.bin with its workshop id. Publishing is a chain of call results through
 * createLevelInWorkshop, publishMapToWorkshop and finishPublishCallback, sharing the single
 * currentlyPublishingMapInfo slot. Scene changes and deletions are requested through signal
 * strings that update or a later draw pass acts on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using rnd = UnityEngine.Random;

using Rewired;
using Steamworks;

public static class Workshop {

	/// <summary>
	/// Cleared by close when the player leaves the screen with the back button or the close input.
	/// </summary>
	public static bool active = false;
	
	// User interface tab levels 
	private const int TAB_WORKSHOP_LEVELS = 0;
	private const int TAB_MY_LEVELS = 1;
	private const int TAB_MY_MODS = 2;
	static int selectedTab = TAB_WORKSHOP_LEVELS;
	
	// scrollablelist
	static Vector2 scrollPosition = Vector2.zero;
	/// <summary>
	/// One scroll offset, kept in scrollPosition, is shared by both tabs. Switching tabs recomputes
	/// it from that tab's selection, and each draw pass clamps it to the current content height.
	/// </summary>
	private const float updateFrequency = 1.0f; // seconds
	/// <summary>
	/// Time of the last throttled pass in update. The slow work at the end of update runs only when
	/// at least updateFrequency seconds have passed since this value.
	/// </summary>
	static float currentUpdateTime;
	
	// Steamworks callresults (methods that must be called and waited for a success/fail callback)
	static List<CallResult<SteamUGCQueryCompleted_t>> callResultsQueryCompleted = new List<CallResult<SteamUGCQueryCompleted_t>>();
	/// <summary>
	/// This list and the neighbouring CallResult lists keep every pending Steam call result
	/// referenced until its result arrives. Update removes at most one finished, no-longer-active
	/// entry per list per throttled pass.
	/// </summary>
	static List<CallResult<GetAppDependenciesResult_t>> callGetAppDependenciesCompleted = new List<CallResult<GetAppDependenciesResult_t>>();
	static List<CallResult<AddAppDependencyResult_t>> callAddAppDependenciesCompleted = new List<CallResult<AddAppDependencyResult_t>>();
	static List<CallResult<RemoveAppDependencyResult_t>> callRemoveAppDependenciesCompleted = new List<CallResult<RemoveAppDependencyResult_t>>();
	static List<CallResult<CreateItemResult_t>> callResultsCreateItem = new List<CallResult<CreateItemResult_t>>();
	static List<CallResult<SubmitItemUpdateResult_t>> callResultsSubmitItem = new List<CallResult<SubmitItemUpdateResult_t>>();
	static List<CallResult<GetUserItemVoteResult_t>> callResultsVoteItem = new List<CallResult<GetUserItemVoteResult_t>>();
	static List<CallResult<RemoteStorageUnsubscribePublishedFileResult_t>> callResultsUnsubscribe = new List<CallResult<RemoteStorageUnsubscribePublishedFileResult_t>>();
	
	// Steamworks callbacks
	static float scrollbarSize;
    /// <summary>
    /// Newest Level.sap write time seen so far. Any user level whose file is newer makes update
    /// rebuild the user list. Init resets it to MinValue, so the first throttled pass on the My
    /// Levels tab always rebuilds once when any user level exists.
    /// </summary>
    static DateTime oldestTouchedUserMap = DateTime.MinValue;
    static DateTime oldestTouchedUserMod = DateTime.MinValue;

    /// <summary>
    /// These callback registrations are created once in init and held in static fields so they stay
    /// alive for the rest of the session.
    /// </summary>
    static Callback<RemoteStoragePublishedFileSubscribed_t> itemSubscribedCallback;
	static Callback<RemoteStoragePublishedFileUnsubscribed_t> itemUnsubscribedCallback;
	static Callback<PersonaStateChange_t> personaChangedCallback;
	static Callback<AvatarImageLoaded_t> avararLoadedCallback;
	static Callback<ItemInstalled_t> itemInstalledCallback;
	static Callback<RemoteStoragePublishedFileUpdated_t> itemNeedsUpdateCallback;
	static CallResult<LeaderboardFindResult_t> leaderboardFindResult;
	
	// workshop corresponding variables
	public static string levelEditorLoadSignal = ""; 		// <- set if we want to load a level in editor
	/// <summary>
	/// Holds the Level.sap path chosen with the Play button. Update loads the Game scene only after
	/// the outro transition has ended, then clears the value, so each request loads exactly once.
	/// </summary>
	private static string loadLevelSignal = "";				// <- set if we want to load a level in level mode
	/// <summary>
	/// Rebuilt from query results and sorted by mapDownloadTimestamp, newest first, after every
	/// query callback. Entries are replaced by new objects on full refreshes, so code compares
	/// selections by mapId.
	/// </summary>
	static List<MapInfo> subscribedMapInfos = new List<MapInfo>();
	/// <summary>
	/// Null is a valid state. The next draw pass selects the first visible entry when this is null
	/// and the list has visible rows.
	/// </summary>
	static MapInfo selectedSubscribedMap = null;	// map selected by the player
	/// <summary>
	/// Hosts preview-image coroutines, because this static class cannot start coroutines itself.
	/// </summary>
	static WorkshopDownloader workshopDownloader;
	
	// currently selected map info
	static List<MapInfo> userMaps = new List<MapInfo>();
	/// <summary>
	/// Folders in the UGC directory that lack Content/Level.sap, counted by the last
	/// refreshUserMaps. Update subtracts this count from the folder count before comparing it with
	/// userMaps. Example: 5 folders with 1 bad against 4 user maps means nothing was added or
	/// removed.
	/// </summary>
	static int numBadMapFolders = 0;
	/// <summary>
	/// The one level being published. While it is non-null, uploadMap does nothing. It is cleared
	/// on a failed validation, on a failed item creation, and when finishPublishCallback gets any
	/// result other than file-not-found.
	/// </summary>
	static MapInfo currentlyPublishingMapInfo;
	static MapInfo selectedUserMap;
    static string modTemplatePath;
	static string pathToUserMaps;
	/// <summary>
	/// Local folder path of the level awaiting delete confirmation. A non-empty value both shows
	/// the confirm dialog and blocks the list widgets behind it.
	/// </summary>
	public static string deleteMapSignal = "";
	/// <summary>
	/// Set by draw while the cursor is over the list area, and consumed by the next update, which
	/// applies the mouse wheel once and clears it.
	/// </summary>
	private static bool enableScroll = false;
    private static bool firstInit = true;


    /// <summary>
    /// Returns at once when Steam is not initialized; otherwise it runs on every opening of the
    /// screen. The callback registrations, the first subscribed-items query and the UGC folder
    /// creation happen only on the first call, while the user-level rescan and the published check
    /// run every time.
    /// </summary>
    public static void init() {

		// if steam is not running, disable all this
		if (!SeumSteam.initialized) return;

		WorkshopPsd.init();
		QuitDialogPsd.init();
		
		// References to external scripts
		if (workshopDownloader == null) {
			// A persistent hidden GameObject carries the WorkshopDownloader component so preview
			// coroutines keep running across the scene loads this screen triggers.
			GameObject temp = new GameObject();
			GameObject.DontDestroyOnLoad(temp);
			workshopDownloader = temp.AddComponent<WorkshopDownloader>();
		}
		
		currentUpdateTime = Time.time;
		levelEditorLoadSignal = ""; 
		// Resetting these makes the first throttled pass on the My Levels tab see every Level.sap
		// as newer, so the list rebuilds once after opening.
		oldestTouchedUserMap = DateTime.MinValue;
        oldestTouchedUserMod = DateTime.MinValue;
		
        // Local stuff that only needs to be refreshed once per game
        if(firstInit) {

			// Mod templatePath
			modTemplatePath = Application.dataPath + "/StreamingAssets/Mods/Template.blend";

			// User Ugc directory
			pathToUserMaps = System.IO.Path.Combine(Application.persistentDataPath, "UGC");

            // Steamworks callbacks
            itemSubscribedCallback = Callback<RemoteStoragePublishedFileSubscribed_t>.Create(onItemSubscribed);
			// Each handler is bound once; creating them again on later opens would register the
			// same handler twice.
			itemUnsubscribedCallback = Callback<RemoteStoragePublishedFileUnsubscribed_t>.Create(onItemUnsubscribed);
			personaChangedCallback = Callback<PersonaStateChange_t>.Create(onPersonaChanged);
			avararLoadedCallback = Callback<AvatarImageLoaded_t>.Create(onAvatarLoaded);
			itemInstalledCallback = Callback<ItemInstalled_t>.Create(onItemInstalled);
			itemNeedsUpdateCallback = Callback<RemoteStoragePublishedFileUpdated_t>.Create(onItemNeedsUpdate);

			// Only sends the query. The list is filled later in onUGCQueryCompletedAllMaps, so
			// subscribedMapInfos stays empty for at least one frame after the first init.
			refreshAllDownloadedMaps();
			clearSelectedMaps();
			if (!Directory.Exists(pathToUserMaps)) { 
				Directory.CreateDirectory(pathToUserMaps);
			}

			// Emptied before refreshUserMaps, which runs after this block on every init and
			// appends one entry per valid folder. checkIfUserMapsArePublished then runs after it,
			// so its ids come from freshly read Id.bin files.
			userMaps = new List<MapInfo>();
            firstInit = false;
        }

		// Refresh users maps (we need to do this every time user opens the gui, since execution could
		// have been interuptted when he uploaded his latest map
		refreshUserMaps();

		// check if user maps are still on the workshop
		checkIfUserMapsArePublished();
	
	}
	
	/// <summary>
	/// Copies a directory tree recursively and skips any file whose path contains ".meta". Without
	/// an overwrite flag, File.Copy throws when a target file already exists. Subfolder names pass
	/// through GetFileNameWithoutExtension, so a folder named "a.b" is recreated as "a".
	/// </summary>
	private static void copyAll(string from, string to) {
        string[] files = Directory.GetFiles(from);
        foreach (string file in files) {
            if (file.Contains(".meta")) continue;
            string fileName = System.IO.Path.GetFileName(file);
            //Don't use System.IO.File.Move() or you will delete the original file.
            File.Copy(file, to + "/" + fileName);
        }
        string[] folders = Directory.GetDirectories(from);
        foreach (string folder in folders) {
            string newTo = to + "/" + System.IO.Path.GetFileNameWithoutExtension(folder);
            Directory.CreateDirectory(newTo);
            copyAll(folder, newTo);
        }
    }
	
	/// <summary>
	/// Steam reports that a subscribed item changed. The true argument asks DownloadItem for a
	/// high-priority download.
	/// </summary>
	private static void onItemNeedsUpdate(RemoteStoragePublishedFileUpdated_t info) {
		Debug.Log ("update");
		SteamUGC.DownloadItem(info.m_nPublishedFileId, true);
	}

	// -----------------------------------------
	// --- GUI ---
	// -----------------------------------------
	
	static void close() {
		// Marks the screen as not entered from anywhere special before hiding it.
		Game.startedFrom = StartedFrom.DEFAULT;
		active = false;
	}
	
	/// <summary>
	/// The part before the throttle runs every frame: wheel scrolling, the pending level load, the
	/// close input and arrow-key selection. Steam polling, call-result cleanup and file checks run
	/// at most once per updateFrequency seconds.
	/// </summary>
	public static void update() {

		// Move the scrollview
		if(enableScroll) {
			// Each wheel notch moves the view 30 units. A delta of +1 lowers the offset by 30,
			// toward the top; draw clamps the result afterwards.
			scrollPosition -= new Vector2(0f, Input.mouseScrollDelta.y) * 30f;
			enableScroll = false;
		}

		// <- close gui when transition has ended
		if (LevelTransition.transitionEnded() && loadLevelSignal != "") {
			// Waiting for the transition to end lets the outro started by the Play button finish
			// before the scene switch.
			Game.startedFrom = StartedFrom.WORKSHOP;
			Game.loadCustomLevelPath = loadLevelSignal;
			loadLevelSignal = "";
			SceneManager.LoadScene("Game");
		}
		
		// <- can close with at anytime with a button
		Player player = ReInput.players.GetPlayer(0);
		// Editor sessions listen to a different Rewired action id than players do.
		if ((Application.isEditor) ? player.GetButtonDown(14) : player.GetButtonDown(13)) close();

		// move the scrollbar selection
		if (selectedTab == TAB_WORKSHOP_LEVELS) {
			if (subscribedMapInfos.Count > 0) {
				if (Input.GetKeyDown(KeyCode.UpArrow)) {
					// IndexOf returns -1 when nothing is selected. Up then gives Max(-2, 0) = 0
					// and Down gives Min(0, Count - 1) = 0, so either key selects the first entry.
					int i = subscribedMapInfos.IndexOf(selectedSubscribedMap);
					i = Mathf.Max(i - 1, 0);
					selectedSubscribedMap = subscribedMapInfos[i];
					adjustVerticalScrollPos(i);
				}
				if (Input.GetKeyDown(KeyCode.DownArrow)) {
					int i = subscribedMapInfos.IndexOf(selectedSubscribedMap);
					i = Mathf.Min(i + 1, subscribedMapInfos.Count - 1);
					selectedSubscribedMap = subscribedMapInfos[i];
					adjustVerticalScrollPos(i);
				}
			}
		}

		// move the scrollbar selection
		if (selectedTab == TAB_MY_LEVELS) {
			if (userMaps.Count > 0) {
				if (Input.GetKeyDown(KeyCode.UpArrow)) {
					int i = userMaps.IndexOf(selectedUserMap);
					i = Mathf.Max(i - 1, 0);
					selectedUserMap = userMaps[i];
					adjustVerticalScrollPos(i);
				}
				if (Input.GetKeyDown(KeyCode.DownArrow)) {
					int i = userMaps.IndexOf(selectedUserMap);
					i = Mathf.Min(i + 1, userMaps.Count - 1);
					selectedUserMap = userMaps[i];
					adjustVerticalScrollPos(i);
				}
			}
		}
		
		// <- no need to run this method at high frame rates, so update once per second
		if (Time.time - currentUpdateTime < updateFrequency) return;
		// Everything below runs at most once per second.
		currentUpdateTime = Time.time;
		
		// Cleanup callresults
		for (int i = 0; i < callResultsQueryCompleted.Count; i++) {
			// Only one entry is removed per list per pass. Breaking right after Remove avoids
			// skipping the element that shifts into the removed index.
			if (!callResultsQueryCompleted[i].IsActive()) {
				callResultsQueryCompleted.Remove(callResultsQueryCompleted[i]);
				break;
			}
		}

		for (int i = 0; i < callGetAppDependenciesCompleted.Count; i++) {
			if (!callGetAppDependenciesCompleted[i].IsActive()) {
				callGetAppDependenciesCompleted.Remove(callGetAppDependenciesCompleted[i]);
				break;
			}
		}
		
		for (int i = 0; i < callAddAppDependenciesCompleted.Count; i++) {
			if (!callAddAppDependenciesCompleted[i].IsActive()) {
				callAddAppDependenciesCompleted.Remove(callAddAppDependenciesCompleted[i]);
				break;
			}
		}
		
		for (int i = 0; i < callRemoveAppDependenciesCompleted.Count; i++) {
			if (!callRemoveAppDependenciesCompleted[i].IsActive()) {
				callRemoveAppDependenciesCompleted.Remove(callRemoveAppDependenciesCompleted[i]);
				break;
			}
		}

		for (int i = 0; i < callResultsCreateItem.Count; i++) {
			if (!callResultsCreateItem[i].IsActive()) {
				callResultsCreateItem.Remove(callResultsCreateItem[i]);
				break;
			}
		}
		
		for (int i = 0; i < callResultsSubmitItem.Count; i++) {
			if (!callResultsSubmitItem[i].IsActive()) {
				callResultsSubmitItem.Remove(callResultsSubmitItem[i]);
				break;
			}
		}
		
		for (int i = 0; i < callResultsVoteItem.Count; i++) {
			if (!callResultsVoteItem[i].IsActive()) {
				callResultsVoteItem.Remove(callResultsVoteItem[i]);
				break;
			}
		}

		for (int i = 0; i < callResultsUnsubscribe.Count; i++) {
			if (!callResultsUnsubscribe[i].IsActive()) {
				callResultsUnsubscribe.Remove(callResultsUnsubscribe[i]);
				break;
			}
		}

		// Work
		if (selectedTab == TAB_WORKSHOP_LEVELS) {
			// user avatars
			foreach (MapInfo mapInfo in subscribedMapInfos) {
				// Missing names are fetched lazily. When RequestUserInformation returns false,
				// Steam already has the user's data, so the name and avatar are read here. When it
				// returns true, a persona-change callback delivers them later.
				if (string.IsNullOrEmpty(mapInfo.authorName)) {
					if (!SteamFriends.RequestUserInformation(new CSteamID(mapInfo.authorId), false)) {
						if (mapInfo.helperMapInfoPopulated) {
							mapInfo.authorName = SteamFriends.GetFriendPersonaName(new CSteamID(mapInfo.authorId));
							// An empty persona name becomes "[unknown]". Draw hides entries that
							// have that name and no title.
							if (mapInfo.authorName == "") mapInfo.authorName = "[unknown]";
							if (!mapInfo.helperAuthorAvatarLoaded) {
								int avatar = SteamFriends.GetLargeFriendAvatar(new CSteamID(mapInfo.authorId));
								setAvatarImage(mapInfo.authorId, avatar);
							}
						}
					}
				}
				
				// If map needs update? download it again
				if ((SteamUGC.GetItemState(new PublishedFileId_t(mapInfo.mapId)) & (uint)EItemState.k_EItemStateNeedsUpdate) != 0) {
					Debug.Log ("need update");
					SteamUGC.DownloadItem(new PublishedFileId_t(mapInfo.mapId), true);
				}
			}
		}
		
        // user map changed moved or added? well have to reload then
		if (selectedTab == TAB_MY_LEVELS)
		{
            // The user list is rebuilt when the count of valid folders differs from userMaps or
            // when any Level.sap is newer than the newest one seen so far.
            bool didChange = false;

            // did any add/removed
            if (Directory.GetDirectories(pathToUserMaps).Length - numBadMapFolders != userMaps.Count)
            {
                didChange = true;
            }

            // did da time changed
            for (int i = 0; i < userMaps.Count; i++)
            {
                // Only local levels' Content/Level.sap files are checked. Edits to a preview image
                // alone do not trigger a rebuild.
                DateTime sapTouchDate = File.GetLastWriteTime(System.IO.Path.Combine(userMaps[i].mapLocalPath, "Content/Level.sap"));
                
                if (sapTouchDate > oldestTouchedUserMap)
                {
                    oldestTouchedUserMap = sapTouchDate;
                    didChange = true;
                }
            }

            // yes it did
            if(didChange)
            {
                refreshUserMaps();
            }

			// Steam returns 0 or -1 for avatars that are missing or still loading, and
			// setAvatarImage ignores those values. The entry is retried each second until an
			// avatar loads or the avatar-loaded callback supplies it.
			for (int i = 0; i < userMaps.Count; i++) {
				if (!userMaps[i].helperAuthorAvatarLoaded) {
					int avatar = SteamFriends.GetLargeFriendAvatar(new CSteamID(userMaps[i].authorId));
					setAvatarImage(userMaps[i].authorId, avatar);
				}
			}
		}
	}
			
	/// <summary>
	/// Uses a row pitch of the bar height minus 29, so rows overlap. It scrolls just enough to keep
	/// the selected row inside the view. Example: pitch 100 and area height 450 give 4 - 1 = 3
	/// rows. Index 5 scrolls to 200, index 2 to 0, and index -1 (no selection) to 0.
	/// </summary>
	static void adjustVerticalScrollPos(int selectedItemIndex) {			
		float scrollItemHeight = WorkshopPsd.levelItem_bar_height - 29.0f;
		int numScollingItemsVisible = (int)(WorkshopPsd.levelScroller_area_height / scrollItemHeight) - 1;
		scrollPosition.y = (Mathf.Max(selectedItemIndex - numScollingItemsVisible, 0) * scrollItemHeight);
	}
	
	public static void draw() {
		// While the delete dialog is open, list buttons and areas are made non-interactive;
		// interactivity is turned back on just before the dialog's own buttons are drawn.
		if(deleteMapSignal != "") {
			// currently inside delete dialog
			SeumUI.interactive = false;
		}
		WorkshopPsd.draw_darkBackground(0.0f, 0.0f, 0.5f);
		GUI.DrawTexture(WorkshopPsd.box_rect, WorkshopPsd.box);

		// TAB BUTTONS
		if (SeumUI.button(WorkshopPsd.buttonLevels_rect, Strings.UI.workshopLevels, (selectedTab == TAB_WORKSHOP_LEVELS) ? ButtonType.Selected : ButtonType.Normal, 26, "")) {
			selectedTab = TAB_WORKSHOP_LEVELS;
			adjustVerticalScrollPos(subscribedMapInfos.IndexOf(selectedSubscribedMap));
		}
		if (SeumUI.button(WorkshopPsd.buttonYourLevels_rect, Strings.UI.yourLevels, (selectedTab == TAB_MY_LEVELS) ? ButtonType.Selected : ButtonType.Normal, 26, "")) {
			selectedTab = TAB_MY_LEVELS;
			adjustVerticalScrollPos(userMaps.IndexOf(selectedUserMap));
		}
		if (SeumUI.button(WorkshopPsd.buttonYourWorkshop_rect, Strings.UI.openYourWorkshop, ButtonType.Normal, 26, "")) {
			SteamFriends.ActivateGameOverlayToWebPage("http://steamcommunity.com/profiles/" + SteamUser.GetSteamID() + "/myworkshopfiles/?appid=457210");
		}

		if (SeumUI.button(WorkshopPsd.buttonBack_rect, Strings.UI.back, ButtonType.Normal, 26, "")) {
			close();
		}

		// MAIN BUTTONS. What they mean depends on current tab
		if (selectedTab == TAB_WORKSHOP_LEVELS) {
			// Play level
			ButtonType playLevelColor = ButtonType.Normal;
			// Play requires a selected item that is installed and not waiting for an update.
			if (selectedSubscribedMap == null || ((selectedSubscribedMap.mapDownloadState & EItemState.k_EItemStateInstalled) != EItemState.k_EItemStateInstalled || (selectedSubscribedMap.mapDownloadState & EItemState.k_EItemStateNeedsUpdate) == EItemState.k_EItemStateNeedsUpdate) || selectedSubscribedMap == null) {
				playLevelColor = ButtonType.Disabled;
			}
			// A second press during an outro is blocked so loadLevelSignal is not replaced
			// mid-transition.
			if (LevelTransition.inProgress()) {
				playLevelColor = ButtonType.Disabled;
			}
			// Players who own the DLC skip this check. Others must wait for GetAppDependencies to
			// answer, since dlcRequirementsKnown starts false, and then must meet every listed
			// requirement.
			if (selectedSubscribedMap != null && !playerHasAllDLCs()) {
				if (!selectedSubscribedMap.dlcRequirementsKnown || !playerSatisfiesDLCRequirements(selectedSubscribedMap)) {
					playLevelColor = ButtonType.Disabled;
				}
			}
			if (SeumUI.button(WorkshopPsd.buttonPlay_rect, Strings.UI.playLevel, playLevelColor, 26, "")) {
				// Published items hold Level.sap at the top of their install folder, because
				// publishing uploads only the level's Content subfolder. Local levels keep it
				// under Content/.
				string path = (System.IO.Path.Combine(selectedSubscribedMap.mapLocalPath, "Level.sap"));
				if (File.Exists(path)) {
					// Marks the level as played and records its id, revision and title on Game
					// before starting the outro. Update performs the scene load later.
					saveMapPlayed(selectedSubscribedMap.mapId);
					Game.ugcLevelId = selectedSubscribedMap.mapId;
					Game.ugcLevelRev = selectedSubscribedMap.mapRevision;
					Game.ugcLevelName = selectedSubscribedMap.mapTitle;
					LevelTransition.startOutro();
					loadLevelSignal = path;
				} else {
					// Steam library folder may be spelled with a different case
					path = path.Replace ("steamapps", "SteamApps");
					// Retries the same path with the alternate folder capitalization before giving
					// up.
					if (File.Exists (path)) {
						saveMapPlayed(selectedSubscribedMap.mapId);
						Game.ugcLevelId = selectedSubscribedMap.mapId;
						Game.ugcLevelRev = selectedSubscribedMap.mapRevision;
						Game.ugcLevelName = selectedSubscribedMap.mapTitle;
						LevelTransition.startOutro();
						loadLevelSignal = path;
					} else {
						Debug.Log("UGC: Cant find level file path.");
					}
				}
			}

			// Note: Null state is valid
			if (selectedSubscribedMap == null) {
				SeumUI.label(WorkshopPsd.whenEmpty_area_rect, Strings.UI.subscribedLevelEmpty, 24, TextAnchor.MiddleCenter, "#debd95", "", false);
			}
			
			// Open Workshop
			ButtonType openWorkshopColor = ButtonType.Normal;
			if (selectedSubscribedMap == null) openWorkshopColor = ButtonType.Disabled;
			if (SeumUI.button(WorkshopPsd.buttonOpenInWorkshop_rect, Strings.UI.openInWorkshop, openWorkshopColor, 26, "")) {
				SteamFriends.ActivateGameOverlayToWebPage("http://steamcommunity.com/sharedfiles/filedetails/?id=" + selectedSubscribedMap.mapId);
			}
			
			// Browse for levels
			Rect browseForLevelsRect = WorkshopPsd.buttonSubscribeNoLevels_rect;
			if (selectedSubscribedMap != null) {
				browseForLevelsRect = WorkshopPsd.buttonSubscribe_rect;
			}
			if (SeumUI.button(browseForLevelsRect, Strings.UI.browseForLevels, ButtonType.Normal, 26, "")) {
				SteamFriends.ActivateGameOverlayToWebPage("http://steamcommunity.com/app/457210/workshop/");
			}
			
			// SubscribeLevels
			Rect scrollPosition_area_rect = new Rect(
				0.0f, 
				0.0f, 
				WorkshopPsd.levelScroller_area_width,
				(WorkshopPsd.levelItem_bar_height - 29.0f) * scrollbarSize
			);
			Rect rectScrollbar__area_rect = WorkshopPsd.levelScroller_area_rect;

			// Set true only for a left mouse-down inside the list area during this scroll view,
			// and reset to false right after EndScrollView.
			SeumUI.scrollViewHackMouseDown = Event.current.type == EventType.MouseDown && Event.current.button == 0 && rectScrollbar__area_rect.Contains(GameCursor.position);
			// The offset is clamped between 0 and the content height minus the viewport height.
			// Example: 10 rows at pitch 100 give 1000; with a 450 viewport the offset stays within
			// 0 to 550. Short lists clamp to 0.
			scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0.0f, Mathf.Max(0.0f, scrollPosition_area_rect.height - rectScrollbar__area_rect.height));
			GUI.BeginScrollView(
				rectScrollbar__area_rect, 
				scrollPosition, 
				scrollPosition_area_rect, 
				false,
				false,
				GUIStyle.none,
				GUIStyle.none
			);
			
			// Only wheel movement made while the cursor is over the list reaches update.
			enableScroll = rectScrollbar__area_rect.Contains(GameCursor.position);

			
			// Entries that have neither a title nor a known author are skipped and take no row.
			// The row offset uses i minus hiddenItemsCount to keep rows packed. Example: with one
			// hidden entry before it, index 2 draws in row 1.
			int hiddenItemsCount = 0;
			for (int i = 0; i < subscribedMapInfos.Count; i++) {
				MapInfo mapInfo = subscribedMapInfos[i];

				// Unpopulated?
				if(string.IsNullOrEmpty(mapInfo.mapTitle)) {
					if(string.IsNullOrEmpty(mapInfo.authorName) || mapInfo.authorName == "[unknown]") {
						hiddenItemsCount++;
						continue;
					}
				}
				
				// Set first map info to default selection
				if (selectedSubscribedMap == null) selectedSubscribedMap = mapInfo;
				
				// Compared by id because query callbacks may replace the MapInfo object that stays
				// selected.
				bool selected = selectedSubscribedMap.mapId == mapInfo.mapId;
				// Row position inside the scroll content, using the same overlapping pitch as
				// adjustVerticalScrollPos.
				float itemOffset = (i - hiddenItemsCount) * (WorkshopPsd.levelItem_bar_height - 29.0f);
								
				// Level item sprite
				Rect levelItem_bar_rect = WorkshopPsd.levelItem_bar_rect;
				// The layout rects are screen coordinates. Drawing inside the scroll view needs
				// coordinates relative to its area, so the area origin is subtracted. The click
				// areas below keep screen coordinates and subtract scrollPosition.y instead.
				levelItem_bar_rect.x -= rectScrollbar__area_rect.x;
				levelItem_bar_rect.y -= rectScrollbar__area_rect.y;
				levelItem_bar_rect.y += itemOffset;
				Texture levelItem_bar_sprite = WorkshopPsd.levelItem_bar;
				if (selected) levelItem_bar_sprite = WorkshopPsd.levelItem_barHighlight;
				GUI.DrawTexture(levelItem_bar_rect, levelItem_bar_sprite);
				
				// label
				Rect levelItem_name_area_rect = WorkshopPsd.levelItem_name_area_rect;
				levelItem_name_area_rect.x -= rectScrollbar__area_rect.x;
				levelItem_name_area_rect.y -= rectScrollbar__area_rect.y;
				levelItem_name_area_rect.y += itemOffset;
				// Move the label a little bit to the right, so it doesn't touch the border.
				levelItem_name_area_rect.x += 5.0f;
				string levelItem_name_text = mapInfo.mapTitle;
				// Items that are not installed, or installed but needing an update, both get the
				// installing suffix.
				if ((mapInfo.mapDownloadState & EItemState.k_EItemStateInstalled) != EItemState.k_EItemStateInstalled) {
					levelItem_name_text += Strings.UI.installing;
				} else if ((mapInfo.mapDownloadState & EItemState.k_EItemStateNeedsUpdate) == EItemState.k_EItemStateNeedsUpdate) {
					levelItem_name_text += Strings.UI.installing;
				}

				SeumUI.label (levelItem_name_area_rect, levelItem_name_text, 27, TextAnchor.MiddleLeft, selected ? "#fdb55e" : "#debd95", "", false);
				
				// REQUIRES DLC
				if (mapInfo.DLCsRequired.Contains(DLCRequirement.TDSotM)) {
					Rect levelItem_DSotMBackrgound_rect = WorkshopPsd.levelItem_DSotMBackrgound_rect;
					levelItem_DSotMBackrgound_rect.x -= rectScrollbar__area_rect.x;
					levelItem_DSotMBackrgound_rect.y -= rectScrollbar__area_rect.y;
					levelItem_DSotMBackrgound_rect.y += itemOffset;
					
					GUI.DrawTexture(levelItem_DSotMBackrgound_rect, WorkshopPsd.levelItem_DSotMBackrgound);
				}
				
				// Rating bar
				Rect levelItem_ratingBackground_rect = WorkshopPsd.levelItem_ratingBackground_rect;
				levelItem_ratingBackground_rect.x -= rectScrollbar__area_rect.x;
				levelItem_ratingBackground_rect.y -= rectScrollbar__area_rect.y;
				levelItem_ratingBackground_rect.y += itemOffset;
				
				GUI.DrawTexture(levelItem_ratingBackground_rect, WorkshopPsd.levelItem_ratingBackground);
				
				// Rating
				if (mapInfo.mapScore >= 1.0f) {
					// Each star needs a higher score: 1, 2, 3, 4, and 4.9 for the fifth. Example:
					// 7 up and 3 down gives 3.5, which draws three stars. A score of -1 (fewer
					// than two votes) draws none.
					Rect levelItem_rating1_rect = WorkshopPsd.levelItem_rating1_rect;
					levelItem_rating1_rect.x -= rectScrollbar__area_rect.x;
					levelItem_rating1_rect.y -= rectScrollbar__area_rect.y;
					levelItem_rating1_rect.y += itemOffset;
				
					GUI.DrawTexture(levelItem_rating1_rect, WorkshopPsd.levelItem_rating1);
				}
				
				if (mapInfo.mapScore >= 2.0f) {
					Rect levelItem_rating2_rect = WorkshopPsd.levelItem_rating2_rect;
					levelItem_rating2_rect.x -= rectScrollbar__area_rect.x;
					levelItem_rating2_rect.y -= rectScrollbar__area_rect.y;
					levelItem_rating2_rect.y += itemOffset;
				
					GUI.DrawTexture(levelItem_rating2_rect, WorkshopPsd.levelItem_rating1);
				}
				
				if (mapInfo.mapScore >= 3.0f) {
					Rect levelItem_rating3_rect = WorkshopPsd.levelItem_rating3_rect;
					levelItem_rating3_rect.x -= rectScrollbar__area_rect.x;
					levelItem_rating3_rect.y -= rectScrollbar__area_rect.y;
					levelItem_rating3_rect.y += itemOffset;
				
					GUI.DrawTexture(levelItem_rating3_rect, WorkshopPsd.levelItem_rating1);
				}
				
				if (mapInfo.mapScore >= 4.0f) {
					Rect levelItem_rating4_rect = WorkshopPsd.levelItem_rating4_rect;
					levelItem_rating4_rect.x -= rectScrollbar__area_rect.x;
					levelItem_rating4_rect.y -= rectScrollbar__area_rect.y;
					levelItem_rating4_rect.y += itemOffset;
				
					GUI.DrawTexture(levelItem_rating4_rect, WorkshopPsd.levelItem_rating1);
				}
				
				if (mapInfo.mapScore >= 4.9f) {
					Rect levelItem_rating5_rect = WorkshopPsd.levelItem_rating5_rect;
					levelItem_rating5_rect.x -= rectScrollbar__area_rect.x;
					levelItem_rating5_rect.y -= rectScrollbar__area_rect.y;
					levelItem_rating5_rect.y += itemOffset;
				
					GUI.DrawTexture(levelItem_rating5_rect, WorkshopPsd.levelItem_rating1);
				}
				
				// Select level button
				Rect levelItem_item_area_rect = WorkshopPsd.levelItem_item_area_rect;
				levelItem_item_area_rect.y += itemOffset - scrollPosition.y;
				// Click areas are checked against screen space, hence the row offset minus the
				// current scroll.
				if (SeumUI.area(levelItem_item_area_rect)) {
					selectedSubscribedMap = mapInfo;
				}
				
				// thumbsUp Button
				Rect tbnsUpRect = WorkshopPsd.levelItem_thumbsUp_rect;
				tbnsUpRect.x -= rectScrollbar__area_rect.x;
				tbnsUpRect.y -= rectScrollbar__area_rect.y;
				tbnsUpRect.y += itemOffset;
				
				// Change color if user voted on this map
				if(mapInfo.voteState == VoteState.UpVote) {
					GUI.DrawTexture(tbnsUpRect, WorkshopPsd.levelItem_thumbsUpSelected);
				}else {
					GUI.DrawTexture(tbnsUpRect, WorkshopPsd.levelItem_thumbsUp);
				}
				
				Rect thumbsUpArea = WorkshopPsd.levelItem_thumbsUp_rect;
				thumbsUpArea.y += itemOffset - scrollPosition.y;
				// Voting sends the vote and re-queries this item, which refreshes its vote
				// highlight through setSubscribedItemVote.
				if (SeumUI.area(thumbsUpArea)) {
					setItemVoteOnWorkshop(mapInfo.mapId, true);
				}
				
				// thumbsDown Button
				Rect tbnsDownRect = WorkshopPsd.levelItem_thumbsDown_rect;
				tbnsDownRect.x -= rectScrollbar__area_rect.x;
				tbnsDownRect.y -= rectScrollbar__area_rect.y;
				tbnsDownRect.y += itemOffset;
				
				// Change color if user voted on this map
				if(mapInfo.voteState == VoteState.DownVote) {
					GUI.DrawTexture(tbnsDownRect, WorkshopPsd.levelItem_thumbsDownSelected);
				}else {
					GUI.DrawTexture(tbnsDownRect, WorkshopPsd.levelItem_thumbsDown);
				}
				
				Rect thumbsDownArea = WorkshopPsd.levelItem_thumbsDown_rect;
				thumbsDownArea.y += itemOffset - scrollPosition.y;
				if (SeumUI.area(thumbsDownArea)) {
					setItemVoteOnWorkshop(mapInfo.mapId, false);
				}
				
				// Delete level button
				Rect deleteArea = WorkshopPsd.levelItem_delete_rect;
				deleteArea.x -= rectScrollbar__area_rect.x;
				deleteArea.y -= rectScrollbar__area_rect.y;
				deleteArea.y += itemOffset;
				GUI.DrawTexture(deleteArea, WorkshopPsd.levelItem_delete);
				
				Rect deleteAreaScrolled = WorkshopPsd.levelItem_delete_rect;
				deleteAreaScrolled.y += itemOffset - scrollPosition.y;
				if (SeumUI.area(deleteAreaScrolled)) {
					// Deleting a subscribed level means unsubscribing. The entry disappears only
					// once Steam confirms or the unsubscribed callback arrives.
					unsubscribeFromItem(mapInfo.mapId);
				}
			}

			// Counts only visible rows. Because this is written after the list is laid out, the
			// subscribed tab's content height uses the count from the previous pass.
			scrollbarSize = subscribedMapInfos.Count - hiddenItemsCount;
			GUI.EndScrollView();
			SeumUI.scrollViewHackMouseDown = false;
		}
		
		// MY LEVELS
		if (selectedTab == TAB_MY_LEVELS) {
		
			// PublishLevel
			string publishText = Strings.UI.publishLevel;
			ButtonType publishLevelColor = ButtonType.Normal;
			// Disabled, and the label changed, while any level is mid-publish. Only one upload can
			// run at a time.
			if (currentlyPublishingMapInfo != null && currentlyPublishingMapInfo.isCurrentlyPublishing) { 
				publishLevelColor = ButtonType.Disabled;
				publishText = Strings.UI.publishing;
			}
			
			// EDIT LEVEL (former play level)
			ButtonType editLevelColor = ButtonType.Normal;
			if (selectedUserMap == null) {
				editLevelColor = ButtonType.Disabled;
			}
			if (SeumUI.button(WorkshopPsd.buttonPlay_rect, Strings.UI.edit, editLevelColor, 26, "")) {
				// Opens the editor only when the level file exists. The editor gets the folder
				// path through levelEditorLoadSignal.
				if (File.Exists(System.IO.Path.Combine(selectedUserMap.mapLocalPath, "Content/Level.sap"))) {
					levelEditorLoadSignal = selectedUserMap.mapLocalPath;
					SceneManager.LoadScene("LevelEditor");
				}
			}
			
			// Note: Null state is valid
			if (selectedUserMap == null) {
				publishLevelColor = ButtonType.Disabled;
			}
			
			// This button shares its rect with Open In Workshop on the other tab and is disabled
			// when no user level is selected.
			if (SeumUI.button(WorkshopPsd.buttonOpenInWorkshop_rect, publishText, publishLevelColor, 26, "")) {
				uploadMap(selectedUserMap);
			}
			
			// Create Level
			Rect setCreateLevelAreaPosition = WorkshopPsd.buttonSubscribeNoLevels_rect;
			if (selectedUserMap != null) {
				setCreateLevelAreaPosition = WorkshopPsd.buttonSubscribe_rect;
			}
			if (SeumUI.button(setCreateLevelAreaPosition, Strings.UI.createNewLevel, ButtonType.Normal, 26, "")) {
				SceneManager.LoadScene("LevelEditor");
			}
			
			// Note: Null state is valid
			if (selectedUserMap == null) {
				SeumUI.label(WorkshopPsd.whenEmpty_area_rect, Strings.UI.userLevelEmpty, 24, TextAnchor.MiddleCenter, "#debd95", "", false);
			}
			
			// The user list has no hidden rows, so every entry counts toward the content height.
			scrollbarSize = userMaps.Count;
			Rect scrollPosition_area_rect = new Rect(
				0.0f, 
				0.0f, 
				WorkshopPsd.levelScroller_area_width,
				(WorkshopPsd.levelItem_bar_height - 29.0f) * scrollbarSize
			);
			Rect levelScrollbar_area_rect = WorkshopPsd.levelScroller_area_rect;
			SeumUI.scrollViewHackMouseDown = Event.current.type == EventType.MouseDown && Event.current.button == 0 && levelScrollbar_area_rect.Contains(GameCursor.position);

			scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0.0f, Mathf.Max(0.0f, scrollPosition_area_rect.height - levelScrollbar_area_rect.height));
			GUI.BeginScrollView(
				levelScrollbar_area_rect, 
				scrollPosition, 
				scrollPosition_area_rect, 
				false,
				false,
				GUIStyle.none,
				GUIStyle.none
			);

			enableScroll = levelScrollbar_area_rect.Contains(GameCursor.position);

			// USER MAPS
			for (int i = 0; i < userMaps.Count; i++) {
				MapInfo mapInfo = userMaps[i];
				// Because refreshUserMaps replaces every entry with a new object, each refresh
				// clears this selection, and this line then selects the first row again.
				if (selectedUserMap == null) selectedUserMap = mapInfo;

				// Reference comparison works here because the selection always points at an object
				// from the current list.
				bool selected = selectedUserMap == mapInfo;
				float itemOffset = i * (WorkshopPsd.levelItem_bar_height - 29.0f);

				// Level item sprite
				Rect levelItem_bar_rect = WorkshopPsd.levelItem_bar_rect;
				levelItem_bar_rect.x -= levelScrollbar_area_rect.x;
				levelItem_bar_rect.y -= levelScrollbar_area_rect.y;
				levelItem_bar_rect.y += itemOffset;

				Texture levelItem_bar_sprite = WorkshopPsd.levelItem_bar;
				if (selected) levelItem_bar_sprite = WorkshopPsd.levelItem_barHighlight;
				GUI.DrawTexture(levelItem_bar_rect, levelItem_bar_sprite);

				// FONT
				Rect levelItem_name_area_rect = WorkshopPsd.levelItem_name_area_rect;

				levelItem_name_area_rect.x -= levelScrollbar_area_rect.x;
				levelItem_name_area_rect.y -= levelScrollbar_area_rect.y;
				levelItem_name_area_rect.y += itemOffset;
				// Move the label a little bit to the right, so it doesn't touch the border.
				levelItem_name_area_rect.x += 5.0f;

				SeumUI.label (levelItem_name_area_rect, mapInfo.mapTitle, 27, TextAnchor.MiddleLeft, selected ? "#fdb55e" : "#debd95", "", false);

				// Activate the level status of a Book Of Hell level
				if (mapInfo.unpublishedDLCsRequired.Contains(DLCRequirement.TDSotM)) {
					Rect levelItem_DSotMBackrgound_rect = WorkshopPsd.levelItem_DSotMBackrgound_rect;
					levelItem_DSotMBackrgound_rect.x -= levelScrollbar_area_rect.x;
					levelItem_DSotMBackrgound_rect.y -= levelScrollbar_area_rect.y;
					levelItem_DSotMBackrgound_rect.y += itemOffset;
					
					GUI.DrawTexture(levelItem_DSotMBackrgound_rect, WorkshopPsd.levelItem_DSotMBackrgound);
				}
				
				// PACK/update status
				string uploadStatus = Strings.UI.notPublished;
				string labelColor = "#CBCBCB";
				// Status precedence: an error wins; otherwise "updated locally" when Level.sap is
				// newer than Id.bin; otherwise "published" for a nonzero id that is not
				// mid-upload; otherwise "not published".
				if (wasLevelLocallyUpdated(mapInfo.mapLocalPath)) {
					uploadStatus = Strings.UI.updatedLocally;
					labelColor = "#fff77d";
				} else if ( mapInfo.mapId != 0 && !mapInfo.isCurrentlyPublishing) {
					uploadStatus = Strings.UI.published;
					labelColor = "#7CDE75";
				}
				if (mapInfo.publishError) {
					uploadStatus = Strings.UI.error;
					labelColor = "#DA5F5F";
				}
				
				Rect levelItem_uploadBackground_rect = WorkshopPsd.levelItem_uploadBackground_rect;
				levelItem_uploadBackground_rect.x -= levelScrollbar_area_rect.x;
				levelItem_uploadBackground_rect.y -= levelScrollbar_area_rect.y;
				levelItem_uploadBackground_rect.y += itemOffset;
				SeumUI.label (levelItem_uploadBackground_rect, uploadStatus, 24, TextAnchor.MiddleCenter, labelColor, "", false);

				GUI.DrawTexture(levelItem_uploadBackground_rect, WorkshopPsd.levelItem_uploadBackground);
				
				// Select level button
				Rect levelItem_item_area_rect = WorkshopPsd.levelItem_item_area_rect;
				levelItem_item_area_rect.y += itemOffset - scrollPosition.y;

				// Show button
				Rect levelItem_duplicate_rect = WorkshopPsd.levelItem_duplicate_rect;
				levelItem_duplicate_rect.x -= levelScrollbar_area_rect.x;
				levelItem_duplicate_rect.y -= levelScrollbar_area_rect.y;
				levelItem_duplicate_rect.y += itemOffset;
				GUI.DrawTexture(levelItem_duplicate_rect, WorkshopPsd.levelItem_duplicate);
				
				Rect duplicateArea = WorkshopPsd.levelItem_duplicate_rect;
				duplicateArea.y += itemOffset - scrollPosition.y;
				if (SeumUI.area(duplicateArea)) {
					duplicateMap (mapInfo.mapLocalPath);
				}
				
				// Delete level button
				Rect deleteArea = WorkshopPsd.levelItem_delete_rect;
				deleteArea.x -= levelScrollbar_area_rect.x;
				deleteArea.y -= levelScrollbar_area_rect.y;
				deleteArea.y += itemOffset;
				GUI.DrawTexture(deleteArea, WorkshopPsd.levelItem_delete);
				
				Rect deleteAreaScrolled = WorkshopPsd.levelItem_delete_rect;
				deleteAreaScrolled.y += itemOffset - scrollPosition.y;
				// Only records the path. The actual deletion waits for the confirm dialog drawn at
				// the end of this method.
				if (SeumUI.area(deleteAreaScrolled)) {
					deleteMapSignal = mapInfo.mapLocalPath;
				}
				
				// Select level button
				if (SeumUI.area(levelItem_item_area_rect)) {
					// Checked after the duplicate and delete areas in the same row.
					selectedUserMap = mapInfo;
				}
			}
			
			GUI.EndScrollView();
			SeumUI.scrollViewHackMouseDown = false;
		}
		
		// DRAW INFORMATION ABOUT SELECTED LEVEL
		MapInfo m = selectedSubscribedMap;
		// The info panel shows the selection of the active tab. The other tab's selection is kept
		// for when the player switches back.
		if (selectedTab == TAB_MY_LEVELS) m = selectedUserMap;
		if (m != null) {
			GUI.DrawTexture(WorkshopPsd.levelImage_rect, m.mapPreviewImage ?? WorkshopPsd.levelImage);
			
			SeumUI.label(WorkshopPsd.designerName_area_rect, m.authorName, 27, TextAnchor.MiddleLeft, "#debd95", "", false);
			SeumUI.label(WorkshopPsd.levelName_area_rect, m.mapTitle, 25, TextAnchor.MiddleLeft, "#debd95", "", false);
			SeumUI.label(WorkshopPsd.levelDescription_area_rect, m.mapDescription, 24, TextAnchor.UpperLeft, "#ee9d75", "", false);
			
			if(m.authorAvatar) {
				// Stream loaded avatar
				Rect rect = WorkshopPsd.designerAvatar_rect;
				// Moving the rect to its bottom edge and negating the height draws the avatar
				// flipped vertically. The raw Steam RGBA rows loaded into the texture would
				// otherwise appear upside down.
				rect.y += rect.height;
				rect.height = -rect.height;
				GUI.DrawTexture(rect, m.authorAvatar);
			}else {
				// Default avatar
				GUI.DrawTexture(WorkshopPsd.designerAvatar_rect, WorkshopPsd.designerAvatar);
			}
		}

		// if currently inside delete dialog, draw it
		if(deleteMapSignal != "") {
			// Restores interactivity so the dialog's own buttons respond.
			if(SeumUI.interactive == false) {
				SeumUI.interactive = true;
			}

			// Darker background
            SeumUI.fullscreenQuad(SeumUI.transparentBlack);

			// Background
			QuitDialogPsd.draw_box(0.0f, 0.0f, 1f);
			
			// Title
			SeumUI.label (QuitDialogPsd.title_area_rect, Strings.UI.deleteLevelDialog, 46, TextAnchor.MiddleCenter, "#debd95", "", false);

			// Buttons
			if(SeumUI.button(QuitDialogPsd.no_rect, Strings.UI.buttonCancel, ButtonType.Normal, 26, "")) {
				deleteMapSignal = "";
			}

			// Deletes the folder, which also rescans the user levels, then closes the dialog.
			if(SeumUI.button(QuitDialogPsd.yes_rect, Strings.UI.buttonDelete, ButtonType.Normal, 26, "")) {
				deleteMap(deleteMapSignal);
				deleteMapSignal = "";
			}
		}
	}
	
	// ----------------------------------------------------------
	// ---  Subscribed maps logic (levels and mods) ---
	// ----------------------------------------------------------
	
	// This method fetches data about all subscribed items.
	// A call to this method can be expensive since it runs every time, even if user subscribed to nothing
	private static void refreshAllDownloadedMaps() {
		// Subscribed level changed - do some work here if there are current subscribed maps
		uint subscribedItemsNum = SteamUGC.GetNumSubscribedItems();
		// Steam needs the count first to size the id array. The full detail query with metadata is
		// sent even when the count is 0, and its result arrives in onUGCQueryCompletedAllMaps.
		PublishedFileId_t[] subscribedMapIds = new PublishedFileId_t[subscribedItemsNum];
		uint subscribedMapsNum = SteamUGC.GetSubscribedItems(subscribedMapIds, subscribedItemsNum);
		UGCQueryHandle_t handle = SteamUGC.CreateQueryUGCDetailsRequest(subscribedMapIds, subscribedMapsNum);
		SteamUGC.SetReturnMetadata(handle, true);
		SteamAPICall_t apiCall = SteamUGC.SendQueryUGCRequest(handle);
		CallResult<SteamUGCQueryCompleted_t> result = CallResult<SteamUGCQueryCompleted_t>.Create(onUGCQueryCompletedAllMaps);
		result.Set(apiCall);
		callResultsQueryCompleted.Add(result);
	}
	
	// This method just updates status for these 
	static void refreshSpecificDownloadedMaps(ulong[] mapIds, bool addIfNotExist = true) {
		// Queries details for just these ids. addIfNotExist picks the callback: true adds unknown
		// ids to the list, false only updates entries already in it.
		PublishedFileId_t[] publishedMapIds = new PublishedFileId_t[mapIds.Length];
		for (int i = 0; i < mapIds.Length; i++) {
			publishedMapIds[i] = new PublishedFileId_t(mapIds[i]);
		}
		UGCQueryHandle_t handle = SteamUGC.CreateQueryUGCDetailsRequest(publishedMapIds, (uint)publishedMapIds.Length);
		SteamUGC.SetReturnMetadata(handle, true);
		SteamAPICall_t apiCall = SteamUGC.SendQueryUGCRequest(handle);
		// Publishing passes false, so publishing a level does not add it to the subscribed list
		// unless the player is already subscribed.
		if (addIfNotExist) {
			CallResult<SteamUGCQueryCompleted_t> result = CallResult<SteamUGCQueryCompleted_t>.Create(onUGCQueryCompletedSpecificMapsAdd);
			result.Set(apiCall);
			callResultsQueryCompleted.Add(result);
		} else {
			CallResult<SteamUGCQueryCompleted_t> result = CallResult<SteamUGCQueryCompleted_t>.Create(onUGCQueryCompletedSpecificMapsDontAdd);		
			result.Set(apiCall);
			callResultsQueryCompleted.Add(result);
		}
	}
	
	/// <summary>
	/// When no subscriptions remain, the list and selection are cleared outright. Otherwise only
	/// the matching entry is removed.
	/// </summary>
	private static void onItemUnsubscribed(RemoteStoragePublishedFileUnsubscribed_t info) {
		// Check if no subscribed items are left
		if (SteamUGC.GetNumSubscribedItems() == 0) {
			// Remove every subscribed item from list
			subscribedMapInfos.Clear();
			// Deselect previously selected subscribed map
			selectedSubscribedMap = null;
			return;
		}
		
		// Remove removed item from list
		removeMapFromList(info.m_nPublishedFileId.m_PublishedFileId);
	}
	
	/// <summary>
	/// A new subscription triggers a details query for that one id, which adds it to the list when
	/// the result arrives.
	/// </summary>
	private static void onItemSubscribed(RemoteStoragePublishedFileSubscribed_t info) {

		// Get info about subscribed map -> open workshop and press "subscribe"
		refreshSpecificDownloadedMaps(new ulong[] { info.m_nPublishedFileId.m_PublishedFileId });
	}
	
	/// <summary>
	/// Runs when Steam finishes installing an item; items not in the subscribed list are ignored.
	/// </summary>
	private static void onItemInstalled(ItemInstalled_t info) {
		Debug.Log ("Item installed");

		for (var i = 0; i < subscribedMapInfos.Count; i++)
		{
			if(info.m_nPublishedFileId.m_PublishedFileId == subscribedMapInfos[i].mapId)
			{
				// Replaces the whole state with just the Installed flag, which also drops any
				// NeedsUpdate bit until the next query refills it.
				subscribedMapInfos[i].mapDownloadState = EItemState.k_EItemStateInstalled;

				ulong sizeOnDisk;
				string folder;
				uint timestamp;
				// 5000 is the maximum path buffer length passed to Steam for the folder string.
				SteamUGC.GetItemInstallInfo(info.m_nPublishedFileId, out sizeOnDisk, out folder, 5000, out timestamp);
				subscribedMapInfos[i].mapLocalPath = folder;
				
				// The install folder's creation time drives the newest-first ordering, so a fresh
				// install moves to the top after the next sort.
				subscribedMapInfos[i].mapDownloadTimestamp = Directory.GetCreationTime(folder);
				
				// checking additional data ...
				refreshSpecificDownloadedMaps(new ulong[] { info.m_nPublishedFileId.m_PublishedFileId });
			}
		}
	}
	
	/// <summary>
	/// Reloads the avatar for any user whose persona data changed, including users requested in
	/// update.
	/// </summary>
	private static void onPersonaChanged(PersonaStateChange_t info) {
		int avatar = SteamFriends.GetLargeFriendAvatar(new CSteamID(info.m_ulSteamID));
		setAvatarImage(info.m_ulSteamID, avatar);
	}
	
	private static void onAvatarLoaded(AvatarImageLoaded_t info) {
		setAvatarImage(info.m_steamID.m_SteamID, info.m_iImage);
	}
	
	/// <summary>
	/// Ignores image handles 0 and -1. Otherwise it copies Steam's RGBA pixels into a new texture,
	/// 4 bytes per pixel, so a 64x64 image needs 16384 bytes. One texture is shared by every
	/// subscribed and user entry by the same author.
	/// </summary>
	private static void setAvatarImage(ulong userId, int imageId) {
		if (imageId == 0 || imageId == -1) return;
		uint width = 0;
		uint height = 0;
		SteamUtils.GetImageSize(imageId, ref width, ref height);
		// The buffer size passed to GetImageRGBA must match this allocation; a failed copy leaves
		// the maps untouched.
		byte[] data = new byte[4 * (int)width * (int)height];
		if (!SteamUtils.GetImageRGBA(imageId, data, 4*(int)width * (int)height)) {
			return;
		}
		Texture2D texture = new Texture2D((int)width, (int)height, TextureFormat.RGBA32, false, true);
		texture.LoadRawTextureData(data);
		texture.Apply();
		
		for (int i = 0; i < subscribedMapInfos.Count; i++) {
			if (subscribedMapInfos[i].authorId == userId) {
				subscribedMapInfos[i].authorAvatar = texture;
				subscribedMapInfos[i].helperAuthorAvatarLoaded = true;
			}
		}
		
		for (int i = 0; i < userMaps.Count; i++) {
			if (userMaps[i].authorId == userId) {
				userMaps[i].authorAvatar = texture;
				userMaps[i].helperAuthorAvatarLoaded = true;
			}
		}
	}

	// refreshes ALL maps
	static void onUGCQueryCompletedAllMaps(SteamUGCQueryCompleted_t callback, bool failure) {

		// Full refresh by mark and sweep. Every entry is unmarked, each query result produces a
		// freshly filled MapInfo that is marked, and entries still unmarked afterwards are
		// removed.
		foreach (MapInfo mapInfo in subscribedMapInfos) mapInfo.helperMapInfoPopulated = false;

		// fetch list of played maps
		List<ulong> playedMapPaths = getListOfPlayedMaps();

        // Go through each callback item, retrieve the PublishedFileId_t associated with
		// each item and then fetch the title like this.
		SteamUGCDetails_t result = new SteamUGCDetails_t();
		// The failure flag is not checked. A failed query returns no results, so the sweep below
		// removes every entry.
		for (uint i = 0; i < callback.m_unNumResultsReturned; ++i) {

			// Retrieve result
			SteamUGC.GetQueryUGCResult(callback.m_handle, i, out result);
			
			// Fill info about map
			MapInfo mapInfoUpdating = fillMapInfo(callback, result, i, null);
			
			// if already in list, overwrite
			bool isLevelInList = false;
			for (int j = 0; j < subscribedMapInfos.Count; j++) {

				// A fresh object replaces the old one. Avatar fields are carried over so loaded
				// avatars are not fetched again.
				if(subscribedMapInfos[j].mapId == mapInfoUpdating.mapId)
				{
					mapInfoUpdating.helperAuthorAvatarLoaded = subscribedMapInfos[j].helperAuthorAvatarLoaded;
					mapInfoUpdating.authorAvatar = subscribedMapInfos[j].authorAvatar;
					subscribedMapInfos[j] = mapInfoUpdating;
					isLevelInList = true;
				}
			}
			
			if(isLevelInList == false)
			{
				subscribedMapInfos.Add(mapInfoUpdating);
			}
			
			// Tell us if map is new (we have not played it)
			mapInfoUpdating.isMapNew = true;
			// An entry counts as new only when its id is missing from Workshop.bin.
			for (int j = 0; j < playedMapPaths.Count; j++) {
				if (mapInfoUpdating.mapId == playedMapPaths[j]) mapInfoUpdating.isMapNew = false;
			}
		}
		
		// remove not populated maps
		MapInfo mapInfo2delete = null;
		// Removes one unmarked entry at a time until none remain, clearing the selection if it
		// matches by id.
		while((mapInfo2delete = subscribedMapInfos.FirstOrDefault(x => x.helperMapInfoPopulated == false)) != null)
		{
			subscribedMapInfos.Remove(mapInfo2delete);

			// clear selected (avoid null-errors)
			if(selectedSubscribedMap != null && mapInfo2delete.mapId == selectedSubscribedMap.mapId)
				selectedSubscribedMap = null;
		}
				
		// Sort SUBSCRIBEDMAPINFO (only because it's subscribed)
		subscribedMapInfos.Sort(delegate(MapInfo x, MapInfo y) { 
			// Negating CompareTo sorts by download time descending. Entries never installed keep
			// the default timestamp and sink to the bottom.
			return -1 * x.mapDownloadTimestamp.CompareTo(y.mapDownloadTimestamp); 
		});
	}

	/// <summary>
	/// Unlike the full refresh, entries that exist are refilled in place, keeping their object, and
	/// nothing is removed.
	/// </summary>
	static void onUGCQueryCompletedSpecificMapsAdd(SteamUGCQueryCompleted_t callback, bool failure) {
		
		// Go through each callback item, retrieve the PublishedFileId_t associated with
		// each item and then fetch the title like this.
		for (uint i = 0; i < callback.m_unNumResultsReturned; ++i) {
			
			bool  alreadyExists = false;
			SteamUGCDetails_t result = new SteamUGCDetails_t();
			
			// Retrieve result
			SteamUGC.GetQueryUGCResult(callback.m_handle, i, out result);
			
			// Check if map is already in list. If so overwrite
			for (int j = 0; j < subscribedMapInfos.Count; j++) {
				// The existing object is passed to fillMapInfo, so fields it does not set, such as
				// avatar and name, survive.
				if (result.m_nPublishedFileId.m_PublishedFileId == subscribedMapInfos[j].mapId) {
					alreadyExists = true;
					subscribedMapInfos[j] = fillMapInfo(callback, result, i, subscribedMapInfos[j]);
				}
			}

			if (!alreadyExists) {
				MapInfo mapInfo = fillMapInfo(callback, result, i, null);
				subscribedMapInfos.Add(mapInfo);
			}
		}
		
		// Sort
		subscribedMapInfos.Sort(delegate(MapInfo x, MapInfo y) {
			return -1 * x.mapDownloadTimestamp.CompareTo(y.mapDownloadTimestamp);
		});
	}
	
	
	// does not add any new maps, but only updates preexisting ones
	static void onUGCQueryCompletedSpecificMapsDontAdd(SteamUGCQueryCompleted_t callback, bool failure) {
		// Go through each callback item, retrieve the PublishedFileId_t associated with
		// each item and then fetch the title like this.
		for (uint i = 0; i < callback.m_unNumResultsReturned; ++i) {
			
			// Retrieve result
			SteamUGCDetails_t result = new SteamUGCDetails_t();
			// Only entries already in the list are refreshed. Results for unknown ids are dropped.
			SteamUGC.GetQueryUGCResult(callback.m_handle, i, out result);

			// Check if map is already in list. If so update it
			for (int j = 0; j < subscribedMapInfos.Count; j++)
			{
				if (result.m_nPublishedFileId.m_PublishedFileId == subscribedMapInfos[j].mapId)
				{
					subscribedMapInfos[j] = fillMapInfo(callback, result, i, subscribedMapInfos[j]);
				}
			}
		}
		
		// Sort
		subscribedMapInfos.Sort(delegate(MapInfo x, MapInfo y) {
			return -1 * x.mapDownloadTimestamp.CompareTo(y.mapDownloadTimestamp);
		});
	}
	
	/// <summary>
	/// Fills the given MapInfo, or a new one when map is null, from the query result and local
	/// Steam state. It also starts three asynchronous follow-ups: a preview download, a vote lookup
	/// and an app-dependency lookup.
	/// </summary>
	private static MapInfo fillMapInfo(SteamUGCQueryCompleted_t callback, SteamUGCDetails_t details, uint index, MapInfo map) {
	
		// Passing a MapInfo means we want to fill an existing map. In the other case we want to create
		// a new map info
		MapInfo mapInfo = map;
		if(mapInfo == null)
		{
			mapInfo = new MapInfo();
		}

		// Get path to item   
		ulong sizeOnDisk;
		string folder;
		uint timestamp;
		// folder is empty for items that are not installed, which the timestamp check below relies
		// on.
		SteamUGC.GetItemInstallInfo(details.m_nPublishedFileId, out sizeOnDisk, out folder, 5000, out timestamp);
		
		// Preview image url
		string url;
		SteamUGC.GetQueryUGCPreviewURL(callback.m_handle, index, out url, 5000);

		// Download state
		mapInfo.mapDownloadState = (EItemState)SteamUGC.GetItemState(details.m_nPublishedFileId);
		
		// Download mod, if needs update
		if ((mapInfo.mapDownloadState & EItemState.k_EItemStateNeedsUpdate) != 0) {
			SteamUGC.DownloadItem(details.m_nPublishedFileId, false);
		}
		
		// Equivalent rating
		mapInfo.mapScore = 5.0f * ((float)details.m_unVotesUp / (float)(details.m_unVotesUp + details.m_unVotesDown));
		if (details.m_unVotesDown + details.m_unVotesUp < 2) {
			mapInfo.mapScore = -1.0f;
		}
		
		// Other stuff
		mapInfo.mapLocalPath = folder;
		mapInfo.mapPreviewImageUrl = url;
		// The creation time is read only for installed items, so uninstalled ones keep their
		// previous or default timestamp.
		if (!string.IsNullOrEmpty(mapInfo.mapLocalPath)) {
			mapInfo.mapDownloadTimestamp = Directory.GetCreationTime(mapInfo.mapLocalPath);
		}
		
		// Thumbnail
		workshopDownloader.StartCoroutine(getMapPreviewImage(mapInfo));
		
		// Title
		mapInfo.mapTitle = details.m_rgchTitle;
		
		// Description
		mapInfo.mapDescription = details.m_rgchDescription;
		
		// Map ID
		mapInfo.mapId = details.m_nPublishedFileId.m_PublishedFileId;
		
		// Revision number
		mapInfo.mapRevision = details.m_rtimeUpdated;
		
		//Author Id
		mapInfo.authorId = details.m_ulSteamIDOwner;

		// Marks the entry as kept for the sweep in onUGCQueryCompletedAllMaps.
		mapInfo.helperMapInfoPopulated = true;
		
		// Fetch vote
		setSubscribedItemVote(mapInfo.mapId);
		
		// Ask app dependencies
		mapInfo.dlcRequirementsKnown = false;
		// Requirements are reset and requested again on every fill. Play stays disabled for
		// DLC-less players until finishGetAppDependenciesCallback marks them known.
		mapInfo.DLCsRequired = new List<DLCRequirement>();
		SteamAPICall_t getAppDependenciesCall = SteamUGC.GetAppDependencies(new PublishedFileId_t(mapInfo.mapId));
		CallResult<GetAppDependenciesResult_t> getAppDependenciesCallResult = CallResult<GetAppDependenciesResult_t>.Create(finishGetAppDependenciesCallback);
		getAppDependenciesCallResult.Set(getAppDependenciesCall);
		callGetAppDependenciesCompleted.Add(getAppDependenciesCallResult);
		
		return mapInfo;
	}
	
	/// <summary>
	/// Finds a subscribed entry by workshop id, or returns null when none matches.
	/// </summary>
	private static MapInfo getUserMapWithId(ulong id) {
		MapInfo map = null;
		for (int i = 0; i < subscribedMapInfos.Count; i++) {
			if (subscribedMapInfos[i].mapId == id) {
				map = subscribedMapInfos[i];
				break;
			}
		}
		return map;
	}
	
	/// <summary>
	/// Only successful results are applied, and only to an entry still in the subscribed list. A
	/// result for a removed or not yet added entry is ignored and leaves no state behind.
	/// </summary>
	private static void finishGetAppDependenciesCallback(GetAppDependenciesResult_t result, bool failure) {
		if (!failure && result.m_eResult == EResult.k_EResultOK) {
			MapInfo map = getUserMapWithId(result.m_nPublishedFileId.m_PublishedFileId);
			if (map != null) {
				// A mismatch means Steam returned fewer ids than exist, and it is only logged.
				if (result.m_nTotalNumAppDependencies != result.m_nNumAppDependencies) {
					Debug.Log("m_nTotalNumAppDependencies != m_nNumAppDependencies");
				}
				for (ulong i = 0; i < result.m_nTotalNumAppDependencies; i++) {
					uint appId = result.m_rgAppIDs[i].m_AppId;
					// This app id maps to the only DLC requirement known here. Any other id is
					// logged and otherwise ignored.
					if (appId == 713560) { // DRUNK SIDE OF THE MOON
						map.DLCsRequired.Add(DLCRequirement.TDSotM);
					} else {
						Debug.Log("Unknown dependency ID: " + appId + "!");
					}
				}
				map.dlcRequirementsKnown = true;
			}
		}
	}
	
	// Updated: fetches the list of maps already played
	private static List<ulong> getListOfPlayedMaps() {
        // Workshop.bin holds an Int32 count followed by that many UInt64 map ids. A missing file
        // yields an empty list.
        List<ulong> playedMapIds = new List<ulong>();
		string savePath = System.IO.Path.Combine(Application.persistentDataPath, "Workshop.bin");

		// check if file exists
		if (File.Exists(savePath))
        {
            FileStream fileStream = File.OpenRead(savePath);

            try
            {
                BinaryReader reader = new BinaryReader(fileStream);
                int count = reader.ReadInt32();
                List<ulong> readMapIds = new List<ulong>();
                for (int i = 0; i < count; i++) readMapIds.Add(reader.ReadUInt64());
                // Assigned only after every id was read, so a truncated or malformed file yields
                // an empty list instead of a partial one.
                playedMapIds = readMapIds;
            }
            catch(Exception)
            {
                Debug.Log("UGC: workshop.bin in incorrect format");
            }

			fileStream.Close();
		}
		
		return playedMapIds;
	}

	// Updated: saves the map as played to the save file
    private static void saveMapPlayed(ulong mapId)
    {
        // Reads the current list and rewrites the whole file only when the id is not yet in it, so
        // replaying a level writes nothing.
        string savePath = System.IO.Path.Combine(Application.persistentDataPath, "Workshop.bin");

        // open file
        List<ulong> playedMaps = getListOfPlayedMaps();

        // Add map as played
        if (!playedMaps.Contains(mapId))
        {
            playedMaps.Add(mapId);

            FileStream file = File.OpenWrite(savePath);
            BinaryWriter writer = new BinaryWriter(file);
            writer.Write(playedMaps.Count);
            foreach (ulong playedMapId in playedMaps) writer.Write(playedMapId);
            writer.Flush();
            file.Close();
        }
		
	}
	
	// Creates a WWW object for the map preview for later use
	static IEnumerator getMapPreviewImage(MapInfo info) {
		WWW www = new WWW(info.mapPreviewImageUrl);
		yield return www;
		if (www.error == null) {
			info.mapPreviewImage = www.texture;
		} else {
			info.mapPreviewImage = (Texture2D)WorkshopPsd.levelImage;
		}
	}

    /// <summary>
    /// Sends the vote without waiting, then re-queries the item so its score and vote state
    /// refresh.
    /// </summary>
    public static void setItemVoteOnWorkshop(ulong mapId, bool thumbsUp) {
		SteamUGC.SetUserItemVote(new PublishedFileId_t(mapId), thumbsUp);
		refreshSpecificDownloadedMaps(new ulong[] { mapId });
	}

	// Check if we voted a map already. If so, change color
	public static void setSubscribedItemVote(ulong mapId) {
		SteamAPICall_t apiCall = SteamUGC.GetUserItemVote(new PublishedFileId_t(mapId));
		// Flags are checked in the order skipped, down, up, so a later true flag wins. If none is
		// set, voteState keeps its previous value.
		CallResult<GetUserItemVoteResult_t> result = CallResult<GetUserItemVoteResult_t>.Create(delegate(GetUserItemVoteResult_t t, bool failure) {
			for (int i = 0; i < subscribedMapInfos.Count; i++) {
				if (subscribedMapInfos[i].mapId == t.m_nPublishedFileId.m_PublishedFileId) {
					if (t.m_bVoteSkipped) {
						subscribedMapInfos[i].voteState = VoteState.DidntVote;
					}
					if (t.m_bVotedDown) {
						subscribedMapInfos[i].voteState = VoteState.DownVote;
					}
					if (t.m_bVotedUp) {
						subscribedMapInfos[i].voteState = VoteState.UpVote;
					}
				}
			}
		});
		result.Set(apiCall);
		callResultsVoteItem.Add(result);
	}

	private static void unsubscribeFromItem(ulong mapId) {
		SteamAPICall_t apiCall = SteamUGC.UnsubscribeItem(new PublishedFileId_t(mapId));
		CallResult<RemoteStorageUnsubscribePublishedFileResult_t> result = CallResult<RemoteStorageUnsubscribePublishedFileResult_t>.Create(delegate(RemoteStorageUnsubscribePublishedFileResult_t t, bool failure) {
			// Removal happens only on success. The separate unsubscribed callback may remove the
			// same entry too, which is harmless because removeMapFromList ignores missing ids.
			if (t.m_eResult == EResult.k_EResultOK) {
				// Don't refresh everything
				removeMapFromList(mapId);
			}
		});
		result.Set(apiCall);
		callResultsUnsubscribe.Add(result);
	}

	// Remove subscribed map from list
	private static void removeMapFromList(ulong mapId) {
		// remove map with id w/o refreshing whole list
		for (int i = 0; i < subscribedMapInfos.Count; i++) {
			// Removes the first matching entry and stops, then clears the selection if it pointed
			// at that id.
			if (subscribedMapInfos[i].mapId == mapId) {
				subscribedMapInfos.Remove(subscribedMapInfos[i]);
				break;
			}
		}
		
		// Deselect this item if selected
		if (selectedSubscribedMap != null && selectedSubscribedMap.mapId == mapId) {
			selectedSubscribedMap = null;
		}
	}

	// ignore
	private static void removeBlend1Files(string path) {
		// Deletes every file directly in path whose name ends with ".blend1". Subfolders are not
		// searched.
		string[] files = System.IO.Directory.GetFiles(path);
		for (int i = 0; i < files.Length; i++) {
			if (System.IO.Path.GetFileName(files[i]).EndsWith(".blend1")) {
				File.Delete(files[i]);
			}
		}
	}
	
	// ----------------------------------------------------------
	// ---  Users maps logic (levels and mods) ---
	// ----------------------------------------------------------
	// fetch data of every user map id
	private static void checkIfUserMapsArePublished() {
		// Only levels with a nonzero id are queried. The request is sent even when the list is
		// empty.
		List<PublishedFileId_t> ids = new List<PublishedFileId_t>();
		foreach (MapInfo info in userMaps) {
			if (info.mapId != 0) {
				ids.Add(new PublishedFileId_t(info.mapId));
			}
		}
		
		SteamAPICall_t apiCall = SteamUGC.SendQueryUGCRequest(SteamUGC.CreateQueryUGCDetailsRequest(ids.ToArray(), (uint)ids.Count));
		CallResult<SteamUGCQueryCompleted_t> cr = CallResult<SteamUGCQueryCompleted_t>.Create(onCheckUserMapsCompleted);
		cr.Set(apiCall);
		callResultsQueryCompleted.Add(cr);
	}
	
	private static void onCheckUserMapsCompleted(SteamUGCQueryCompleted_t callback, bool failure) {
		
		for (uint i = 0; i < callback.m_unNumResultsReturned; ++i) {
			SteamUGCDetails_t result = new SteamUGCDetails_t();
			SteamUGC.GetQueryUGCResult(callback.m_handle, i, out result);
			
			// An empty title marks an item that no longer exists on the workshop.
			if (string.IsNullOrEmpty(result.m_rgchTitle)) {
				for (int j = 0; j < userMaps.Count; j++) {
					if (userMaps[j].mapId == result.m_nPublishedFileId.m_PublishedFileId) {
						// Clearing the id in memory and in Id.bin makes the next publish create a
						// new item instead of updating the missing one.
						userMaps[j].mapId = 0;
						writeIdToDisk(userMaps[j].mapLocalPath, 0);
					}
				}
			}
		}
	}
	
	private static void refreshUserMaps() {
		// Rebuilds userMaps from disk by the same mark and sweep as the subscribed list. Every
		// valid folder yields a new object and all old objects are removed, so any selection is
		// cleared.
		numBadMapFolders = 0;

		//refresh old ones
		foreach (MapInfo mapInfo in userMaps) mapInfo.helperMapInfoPopulated = false;
		
		// Fetch list of folders in UGC directory
		string[] dir = Directory.GetDirectories(pathToUserMaps);
		for (int i = 0; i < dir.Length; i++) {
			string levelSapPath = System.IO.Path.Combine(dir[i], "Content/Level.sap");
			// Folders without Content/Level.sap are only counted, so update's add/remove check can
			// subtract them.
			bool badFolder = !File.Exists(levelSapPath);
			if (badFolder) {
				numBadMapFolders++;
			} else {
				
				// Read level data (won't read textures, just level file)
				LevelEditor.LevelData levelData = LevelEditor.loadLevelData(levelSapPath, true);
				
				// Read id (will be 0 if not published)
				ulong id = readIdFromDisk(dir[i]);
                
                MapInfo mapinfo = new MapInfo();
                // Local levels are always attributed to the signed-in Steam user.
                mapinfo.authorId = SteamUser.GetSteamID().m_SteamID;
                mapinfo.authorName = SteamFriends.GetPersonaName();
                mapinfo.mapId = id;
                mapinfo.mapTitle = levelData.levelName;
                mapinfo.mapDescription = levelData.levelDescription;
                mapinfo.mapLocalPath = dir[i];
                // The preview loads through the same coroutine as subscribed items, using a file
                // URL into the level folder.
                mapinfo.mapPreviewImageUrl = "file:///" + dir[i] + "/Preview.jpg";
                workshopDownloader.StartCoroutine(getMapPreviewImage(mapinfo));

                mapinfo.helperMapInfoPopulated = true;

				mapinfo.unpublishedDLCsRequired = new List<DLCRequirement>();
				if(levelData.objectSources == null) {
					levelData.objectSources = new LevelEditor.ObjectsSource[0];
				}
				// Any object from the DLC1 source marks the level as needing the TDSotM
				// requirement; duplicates are harmless because readers use Contains.
				for (int j = 0; j < levelData.objectSources.Length; j++) {
					if (levelData.objectSources[j] == LevelEditor.ObjectsSource.DLC1) {
						mapinfo.unpublishedDLCsRequired.Add(DLCRequirement.TDSotM);
					}
				}

                userMaps.Add(mapinfo);
            }
		}
		
		// Delete old entries
		MapInfo mapInfo2delete = null;
		// Sweeps out every object from before this refresh and clears the selection by reference.
		while((mapInfo2delete = userMaps.FirstOrDefault(x => x.helperMapInfoPopulated == false)) != null) {
			userMaps.Remove(mapInfo2delete);
			if (selectedUserMap != null && mapInfo2delete == selectedUserMap) {
				selectedUserMap = null;
			}
		}
	}
	
	// Starts uploading workflow. Please copy your items to a safe spot before
	// executing this, as game may delete changes to your mod
	private static void uploadMap(MapInfo map) {
		// Currently uploading - just retreat
		if (currentlyPublishingMapInfo != null) {
			// Only one publish runs at a time; a second request is dropped, not queued.
			return;
		}
		
		// The map is claimed before validation, so the failure path below must release it again.
		currentlyPublishingMapInfo = map;
		currentlyPublishingMapInfo.isCurrentlyPublishing = true;
		
		// Validate level
		if (string.IsNullOrEmpty(currentlyPublishingMapInfo.mapTitle)) {
			Debug.Log("Error: Level name is undefined.");
			currentlyPublishingMapInfo.publishError = true;
			currentlyPublishingMapInfo.isCurrentlyPublishing = false;
			currentlyPublishingMapInfo = null;
			return;
		}

		// Id 0 means never published, or cleared after the item vanished, so a workshop item is
		// created first and publishing continues from its callback.
		if (currentlyPublishingMapInfo.mapId == 0) {
			createLevelInWorkshop();
		} else {
			publishMapToWorkshop();
		}
	}
	
	private static void createLevelInWorkshop() {
		// Creates an empty community item for the app id shared with the publish calls below.
		// createPublishCallback receives the new id.
		SteamAPICall_t apiCall = SteamUGC.CreateItem(new AppId_t(457210), EWorkshopFileType.k_EWorkshopFileTypeCommunity);
		CallResult<CreateItemResult_t> result = CallResult<CreateItemResult_t>.Create(createPublishCallback);
		result.Set(apiCall);
		callResultsCreateItem.Add(result);
		Debug.Log("UGC: First publish, creating new id.");
	}
	
	// Called when an ID for an empty item was created. Now actually publish data to workshop
	private static void createPublishCallback(CreateItemResult_t callback, bool failure) {
		// On failure the publish slot is released and the level is flagged with an error. Nothing
		// is written to Id.bin.
		if (failure || callback.m_eResult != EResult.k_EResultOK) {
			// Something went wrong with creating a new mod id
			Debug.Log("UGC: Id failed. " + callback.m_nPublishedFileId);
			if (currentlyPublishingMapInfo != null) {
				currentlyPublishingMapInfo.publishError = true;
				currentlyPublishingMapInfo.isCurrentlyPublishing = false;
				currentlyPublishingMapInfo = null;
			}
			return;
		}
		
		Debug.Log("UGC: New id created.");
		// The new id is kept in memory only at this point. Id.bin is written after the content
		// submit succeeds.
		currentlyPublishingMapInfo.mapId = callback.m_nPublishedFileId.m_PublishedFileId;
		if (callback.m_bUserNeedsToAcceptWorkshopLegalAgreement) {
			SteamFriends.ActivateGameOverlayToWebPage("steam://url/CommunityFilePage/" + callback.m_nPublishedFileId);
		}
		
		// publish mod
		publishMapToWorkshop();
	}
	
	/// <summary>
	/// Sets title, description, public visibility, content folder and preview, then submits. Only
	/// the Content subfolder is uploaded, which is why installed copies have Level.sap at their
	/// root.
	/// </summary>
	private static void publishMapToWorkshop() {
		Debug.Log("UGC: Publishing map to workshop.");

		UGCUpdateHandle_t handle = SteamUGC.StartItemUpdate(new AppId_t(457210), new PublishedFileId_t(currentlyPublishingMapInfo.mapId));
		
		// Change workshop title, image and info a bit
		SteamUGC.SetItemTitle(handle, currentlyPublishingMapInfo.mapTitle);					// mod title
		SteamUGC.SetItemDescription(handle, currentlyPublishingMapInfo.mapDescription);		// info
		SteamUGC.SetItemVisibility(handle, ERemoteStoragePublishedFileVisibility.k_ERemoteStoragePublishedFileVisibilityPublic);	// public
		SteamUGC.SetItemContent(handle, currentlyPublishingMapInfo.mapLocalPath + "/Content");		// files
		SteamUGC.SetItemPreview(handle, currentlyPublishingMapInfo.mapLocalPath + "/Preview.jpg");	// screenshot
		
		PublishedFileId_t publishedFileId = new PublishedFileId_t(currentlyPublishingMapInfo.mapId);
		AppId_t requiredAppId = new AppId_t(713560); // DRUNK SIDE OF THE MOON
		// The dependency is added or removed to match the level's local DLC objects. That call and
		// the content submit are issued together without waiting on each other.
		if (currentlyPublishingMapInfo.unpublishedDLCsRequired.Contains(DLCRequirement.TDSotM)) {
			SteamAPICall_t addAppDependency = SteamUGC.AddAppDependency(publishedFileId, requiredAppId);
			CallResult<AddAppDependencyResult_t> result = CallResult<AddAppDependencyResult_t>.Create(finishAddAppDependencyCallback);
			result.Set(addAppDependency);
			callAddAppDependenciesCompleted.Add(result);
		} else {
			SteamAPICall_t removeAppDependency = SteamUGC.RemoveAppDependency(publishedFileId, requiredAppId);
			CallResult<RemoveAppDependencyResult_t> result = CallResult<RemoveAppDependencyResult_t>.Create(finishRemoveAppDependencyCallback);
			result.Set(removeAppDependency);
			callRemoveAppDependenciesCompleted.Add(result);
		}
			
		// Send off data
		SteamAPICall_t apiCall = SteamUGC.SubmitItemUpdate(handle, "Update");
		// finishPublishCallback decides whether the publish succeeded, must restart with a new
		// item, or failed.
		CallResult<SubmitItemUpdateResult_t> result2 = CallResult<SubmitItemUpdateResult_t>.Create(finishPublishCallback);		
		result2.Set(apiCall);
		callResultsSubmitItem.Add(result2);
	}
	
	private static void finishAddAppDependencyCallback(AddAppDependencyResult_t result, bool faliure) {
		if (!faliure && result.m_eResult == EResult.k_EResultOK) {
			Debug.Log("Added app dependency");
		}
	}
	
	private static void finishRemoveAppDependencyCallback(RemoveAppDependencyResult_t result, bool faliure) {
		if (!faliure && result.m_eResult == EResult.k_EResultOK) {
			Debug.Log("Removed app dependency");
		}
	}
	
	/// <summary>
	/// The failure flag is not checked; the outcome is decided from m_eResult alone.
	/// </summary>
	private static void finishPublishCallback(SubmitItemUpdateResult_t callback, bool faliure) {
		if (callback.m_eResult == EResult.k_EResultOK) {
			Debug.Log("UGC: Publishing success");

			// Get updated id	
			ulong idToCheck = currentlyPublishingMapInfo.mapId;
			
			// Try to update item (or add it, since it could be new)
			writeIdToDisk(currentlyPublishingMapInfo.mapLocalPath, idToCheck);
			refreshSpecificDownloadedMaps(new ulong[] { idToCheck }, false);
			
		} else if (callback.m_eResult == EResult.k_EResultFileNotFound) {
			// ID was not found, so clear id file and retry
			writeIdToDisk(currentlyPublishingMapInfo.mapLocalPath, 0);
			// Returning here keeps currentlyPublishingMapInfo set, so the new
			// createLevelInWorkshop call continues the same publish with a fresh item.
			currentlyPublishingMapInfo.mapId = 0;
			createLevelInWorkshop();
			return;
		} else {
			Debug.Log("UGC: Publishing error");
			if (callback.m_bUserNeedsToAcceptWorkshopLegalAgreement) {
				Debug.Log("UGC: Publishing error - needs to accept agreement.");
			}
			currentlyPublishingMapInfo.publishError = true;
		}

		// Success and other errors both end the publish: the slot is released, the item page opens
		// in the overlay, and a random line is spoken.
		if (callback.m_eResult != EResult.k_EResultFileNotFound) {
			
			// save id
			ulong copy = currentlyPublishingMapInfo.mapId;
				
			currentlyPublishingMapInfo.isCurrentlyPublishing = false;	// finish publishing
			currentlyPublishingMapInfo = null;							// deny access off edited map

			SteamFriends.ActivateGameOverlayToWebPage("http://steamcommunity.com/sharedfiles/filedetails/?id=" + copy);

			// Splits 30/30/40 percent across the three lines. Example: 0.45 picks the second.
			float random = rnd.Range(0.0f, 1.0f);
			if (random < 0.3f) OneLiners.speak(OneLiners.marty.publishedNowWeWait, false);
			else if (random < 0.6f) OneLiners.speak(OneLiners.marty.publishedGloryAwaits, false);
			else OneLiners.speak(OneLiners.marty.publishedWaitOnRoyalties, false);
		}
	}	

	// not needed
	private static void leaderboardFoundOrCreated(LeaderboardFindResult_t callback, bool failure) {
		// The non-short-circuit | evaluates both operands, and either a missing leaderboard or a
		// failed call takes the error path.
		if (callback.m_bLeaderboardFound == 0 | failure) {
			Debug.Log("UGC: There was an error retrieving the leaderboard for " + callback.m_hSteamLeaderboard.m_SteamLeaderboard);
			return;
		} else {
			Debug.Log("UGC: leaderboardFoundOrCreated");
		}
	}
	
	// miscelleanouse
	
	private static bool wasLevelLocallyUpdated(string levelDirPath) {
		// Returns true when Level.sap was written after Id.bin, meaning edits made since the last
		// publish or id write. Returns false when either file is missing.
		string levelSapPath = System.IO.Path.Combine(levelDirPath, "Content/Level.sap");
		string levelIdPath = System.IO.Path.Combine(levelDirPath, "Id.bin");
		if (!File.Exists(levelSapPath) || !File.Exists(levelIdPath)) {
			return false;
		}
		DateTime sapTime = File.GetLastWriteTime(levelSapPath);
		DateTime idTime = File.GetLastWriteTime(levelIdPath);
		// Example: Id.bin written at 10:00 and Level.sap saved at 10:05 gives a positive
		// comparison, so the level counts as updated locally.
		return DateTime.Compare(sapTime, idTime) > 0;
	}
	
	/// <summary>
	/// Deletes the whole level folder recursively, then rescans so the list and selection drop it
	/// at once.
	/// </summary>
	private static void deleteMap(string levelDirPath) {
		Directory.Delete(levelDirPath, true);
		refreshUserMaps();
	}
	
	/// <summary>
	/// Copies only the preview, when present, and Level.sap into a new folder. No Id.bin is copied,
	/// so the copy reads id 0 and would publish as a new item.
	/// </summary>
	private static void duplicateMap(string levelDirPath) {
		string duplicatedPath = LevelEditor.createLevelDirIfNotExists();
		Directory.CreateDirectory(System.IO.Path.Combine(duplicatedPath, "Content"));
		string oldPreviewPath = System.IO.Path.Combine(levelDirPath, "Preview.jpg");
		if (File.Exists(oldPreviewPath)) {
			File.Copy(oldPreviewPath, System.IO.Path.Combine(duplicatedPath, "Preview.jpg"));
		}
		// Throws if the source has no Content/Level.sap. Rows are listed only for folders that had
		// it at the last scan.
		File.Copy(System.IO.Path.Combine(levelDirPath, "Content/Level.sap"), System.IO.Path.Combine(duplicatedPath, "Content/Level.sap"));
		refreshUserMaps();
	}
	
	// this puts both selected pointers to null (please call)
	public static void clearSelectedMaps() {
		// Both selections go back to null, and draw picks the first row of each tab again on its
		// next pass.
		selectedSubscribedMap = null;
		selectedUserMap = null;
	}

	/// <summary>
	/// Checks the single DLC that any requirement here refers to.
	/// </summary>
	private static bool playerHasAllDLCs() {
		return Game.hasDLC(DLC.DRUNK_SIDE_OF_THE_MOON);
	}

	/// <summary>
	/// Starts true, so a map with no requirements passes. Each TDSotM entry fails when the DLC is
	/// not owned.
	/// </summary>
	private static bool playerSatisfiesDLCRequirements(MapInfo map) {
		bool result = true;
		for (int i = 0; i < map.DLCsRequired.Count; i++) {
			if (map.DLCsRequired[i] == DLCRequirement.TDSotM) {
				if (!Game.hasDLC(DLC.DRUNK_SIDE_OF_THE_MOON)) {
					result = false;
				}
			}
		}
		return result;
	}

	// Writes the workshop id of a level next to it
	private static void writeIdToDisk(string levelDirPath, ulong id) {
		// Stores the id as an 8-byte UInt64. Writing it also updates the file time that
		// wasLevelLocallyUpdated compares against.
		FileStream file = File.OpenWrite(System.IO.Path.Combine(levelDirPath, "Id.bin"));
		new BinaryWriter(file).Write(id);
		file.Close();
	}

	// Reads the workshop id of a level (0 if not published)
	public static ulong readIdFromDisk(string levelDirPath) {
		// A missing Id.bin means the level was never published and returns 0.
		string idPath = System.IO.Path.Combine(levelDirPath, "Id.bin");
		if (!File.Exists(idPath)) {
			return 0;
		}
		// Reads the same 8-byte UInt64 that writeIdToDisk stores.
		FileStream file = File.Open(idPath, FileMode.Open);
		ulong id = new BinaryReader(file).ReadUInt64();
		file.Close();
		return id;
	}

	/// <summary>
	/// Updating Id.bin's write time makes the level count as not locally updated. Levels without an
	/// Id.bin are left alone.
	/// </summary>
	private static void touchIdOnDisk(string levelDirPath) {
		string idPath = System.IO.Path.Combine(levelDirPath, "Id.bin");
		if (File.Exists(idPath)) {
			File.SetLastWriteTimeUtc(idPath, DateTime.UtcNow);
		}
	}
	
	// Update mini-class
	private class MapInfo {
	
		/// <summary>
		/// Workshop id, or 0 for a local level that was never published.
		/// </summary>
		public ulong mapId;
		/// <summary>
		/// Filled from the item's last-update time on Steam and passed to the game as the revision.
		/// </summary>
		public ulong mapRevision;
		public string mapTitle;
		public string mapDescription;
		public string mapLocalPath;
		/// <summary>
		/// Install-folder creation time, used for the newest-first sort of subscribed items.
		/// </summary>
		public DateTime mapDownloadTimestamp;
		public Texture2D mapPreviewImage;
		public string mapPreviewImageUrl;
		public EItemState mapDownloadState;
		/// <summary>
		/// 0 to 5 from the vote ratio, or -1 when there are fewer than two votes.
		/// </summary>
		public float mapScore;
		public VoteState voteState;
		public bool isMapNew;
		public bool isCurrentlyPublishing;
		public bool publishError;
		
		public ulong authorId;
		public string authorName;
		public Texture2D authorAvatar;
		public bool helperAuthorAvatarLoaded;
		/// <summary>
		/// Mark flag for the refresh sweeps. Entries left false after a refresh are removed.
		/// </summary>
		public bool helperMapInfoPopulated;

		/// <summary>
		/// Requirement for local levels, taken from level objects and used when publishing.
		/// Subscribed items use DLCsRequired, filled from Steam's app dependencies once
		/// dlcRequirementsKnown turns true.
		/// </summary>
		public List<DLCRequirement> unpublishedDLCsRequired;
		public bool dlcRequirementsKnown;
		public List<DLCRequirement> DLCsRequired;
	}

	/// <summary>
	/// The single DLC requirement that the level objects and Steam app dependencies here map to.
	/// </summary>
	private enum DLCRequirement {
		TDSotM,
	}

	/// <summary>
	/// DidntVote is the first value, so entries count as not voted until a vote lookup answers.
	/// </summary>
	private enum VoteState {
		DidntVote, UpVote, DownVote,
	}
}
