/*
 * Fetches one page of scores from a Steam leaderboard into downloadedScores. Two constructors
 * first find or create the leaderboard by name through an asynchronous Steam call and download
 * entries when it answers; the third starts the download on a leaderboard handle it is given.
 * Results arrive through CallResult callbacks, and finished becomes true once the request ends,
 * whether it succeeded or failed, so callers poll it before reading scoreCount entries. All
 * instances share one static details buffer.
 */
using Steamworks;
using UnityEngine;

public class SteamDownloadRequest
{
	public ulong leaderboardId;

	public ulong leaderboardRev;

	public string leaderboardPrefix;

	public SteamScore[] downloadedScores;

	public int scoreCount;

	/// <summary>
	/// Set on each path that ends the request: a failed lookup, or the download callback with or
	/// without failure.
	/// </summary>
	public bool finished;

	/// <summary>
	/// Compared with LeaderboardsBackend type constants to choose the data request kind.
	/// </summary>
	public int type;

	private CallResult<LeaderboardFindResult_t> leaderboardFindResult;

	private CallResult<LeaderboardScoresDownloaded_t> leaderboardScoresResult;

	private const int DETAILS_MAX = 1000;

	/// <summary>
	/// Allocated once in the static constructor and overwritten by every entry read in any
	/// instance.
	/// </summary>
	private static int[] detailsContainer;

	public int NumberStart;

	/// <summary>
	/// Static start rank used by every instance for global range requests.
	/// </summary>
	public static int NumberStartS;

	public SteamDownloadRequest(ulong leaderboardId, string leaderboardPrefix, int type)
	{
		init(leaderboardId, leaderboardPrefix, type);
		start();
	}

	public SteamDownloadRequest(ulong leaderboardId, ulong leaderboardRev, string leaderboardPrefix, int type)
	{
		init(leaderboardId, leaderboardRev, leaderboardPrefix, type);
		start();
	}

	private void start()
	{
		// Boards default to ascending millisecond times; an "endless" prefix selects descending
		// numeric scores instead.
		ELeaderboardSortMethod sortMethod = ELeaderboardSortMethod.k_ELeaderboardSortMethodAscending;
		ELeaderboardDisplayType displayType = ELeaderboardDisplayType.k_ELeaderboardDisplayTypeTimeMilliSeconds;
		if (leaderboardPrefix.StartsWith("endless"))
		{
			sortMethod = ELeaderboardSortMethod.k_ELeaderboardSortMethodDescending;
			displayType = ELeaderboardDisplayType.k_ELeaderboardDisplayTypeNumeric;
		}
		SteamAPICall_t hAPICall = SteamUserStats.FindOrCreateLeaderboard(leaderboardName(), sortMethod, displayType);
		leaderboardFindResult = CallResult<LeaderboardFindResult_t>.Create(leaderboardFoundOrCreated);
		leaderboardFindResult.Set(hAPICall);
	}

	/// <summary>
	/// Skips the lookup; leaderboardRev stays 0, which only matters for names in log messages.
	/// </summary>
	public SteamDownloadRequest(ulong leaderboardId, string leaderboardPrefix, int type, SteamLeaderboard_t leaderboard)
	{
		init(leaderboardId, leaderboardPrefix, type);
		downloadLeaderboardEntries(leaderboard);
	}

	private void init(ulong leaderboardId, string leaderboardPrefix, int type)
	{
		this.leaderboardId = leaderboardId;
		// A revision of 0 makes leaderboardName fall back to the season suffix.
		leaderboardRev = 0uL;
		this.leaderboardPrefix = leaderboardPrefix;
		this.type = type;
		// Sized to MAX_SCORES, which also caps how many entries are copied in.
		downloadedScores = new SteamScore[Leaderboard.MAX_SCORES];
		scoreCount = 0;
		finished = false;
	}

	private void init(ulong leaderboardId, ulong leaderboardRev, string leaderboardPrefix, int type)
	{
		this.leaderboardId = leaderboardId;
		this.leaderboardRev = leaderboardRev;
		this.leaderboardPrefix = leaderboardPrefix;
		this.type = type;
		downloadedScores = new SteamScore[Leaderboard.MAX_SCORES];
		scoreCount = 0;
		finished = false;
	}

	private string leaderboardName()
	{
		if (leaderboardRev != 0L)
		{
			// With prefix "endless", id 12 and revision 3, the name is "endless12_3".
			return leaderboardPrefix + leaderboardId + "_" + leaderboardRev;
		}
		// Season flags are checked from 2 up to 8 and the first true one wins; when none is set,
		// "_v8" is used.
		if (LevelSelector.season2)
		{
			return leaderboardPrefix + leaderboardId + "_v2";
		}
		if (LevelSelector.season3)
		{
			return leaderboardPrefix + leaderboardId + "_v3";
		}
		if (LevelSelector.season4)
		{
			return leaderboardPrefix + leaderboardId + "_v4";
		}
		if (LevelSelector.season5)
		{
			return leaderboardPrefix + leaderboardId + "_v5";
		}
		if (LevelSelector.season6)
		{
			return leaderboardPrefix + leaderboardId + "_v6";
		}
		if (LevelSelector.season7)
		{
			return leaderboardPrefix + leaderboardId + "_v7";
		}
		if (LevelSelector.season8)
		{
			return leaderboardPrefix + leaderboardId + "_v8";
		}
		return leaderboardPrefix + leaderboardId + "_v8";
	}

	private void leaderboardFoundOrCreated(LeaderboardFindResult_t callback, bool failure)
	{
		// When the board is not found, the request ends with no download and scoreCount stays 0.
		if (callback.m_bLeaderboardFound == 0 || failure)
		{
			Debug.Log("There was an error retrieving the leaderboard for " + leaderboardName());
			finished = true;
		}
		else
		{
			downloadLeaderboardEntries(callback.m_hSteamLeaderboard);
		}
	}

	private void downloadLeaderboardEntries(SteamLeaderboard_t leaderboard)
	{
		ELeaderboardDataRequest leaderboardDataRequest = ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobal;
		int rangeStart = NumberStartS;
		// With NumberStartS at 10, ranks 10 to 25 are requested.
		int end = 15 + NumberStartS;
		if (type == LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL_AROUND)
		{
			// Around-user asks for the three entries before the user's own entry through that
			// entry.
			rangeStart = -3;
			end = 0;
			leaderboardDataRequest = ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobalAroundUser;
		}
		else if (type == LeaderboardsBackend.LEADERBOARDS_TYPE_FRIENDS)
		{
			// A friends request keeps the global range values.
			leaderboardDataRequest = ELeaderboardDataRequest.k_ELeaderboardDataRequestFriends;
		}
		SteamAPICall_t hAPICall = SteamUserStats.DownloadLeaderboardEntries(leaderboard, leaderboardDataRequest, rangeStart, end);
		leaderboardScoresResult = CallResult<LeaderboardScoresDownloaded_t>.Create(leaderboardScoresDownloaded);
		leaderboardScoresResult.Set(hAPICall);
	}

	private void leaderboardScoresDownloaded(LeaderboardScoresDownloaded_t callback, bool failure)
	{
		if (failure)
		{
			Debug.Log("There was an error downloading the scores for " + leaderboardName());
		}
		else
		{
			// When Steam returns more entries than MAX_SCORES, only the first MAX_SCORES are
			// copied.
			scoreCount = Mathf.Min(callback.m_cEntryCount, Leaderboard.MAX_SCORES);
			SteamLeaderboardEntries_t hSteamLeaderboardEntries = callback.m_hSteamLeaderboardEntries;
			for (int i = 0; i < scoreCount; i++)
			{
				LeaderboardEntry_t pLeaderboardEntry = default(LeaderboardEntry_t);
				// Up to DETAILS_MAX detail ints for this entry go into the shared buffer.
				SteamUserStats.GetDownloadedLeaderboardEntry(hSteamLeaderboardEntries, i, ref pLeaderboardEntry, detailsContainer, DETAILS_MAX);
				downloadedScores[i] = default(SteamScore);
				downloadedScores[i].id = pLeaderboardEntry.m_steamIDUser;
				downloadedScores[i].time = pLeaderboardEntry.m_nScore;
				downloadedScores[i].place = pLeaderboardEntry.m_nGlobalRank;
				downloadedScores[i].replayUGC = pLeaderboardEntry.m_hUGC.m_UGCHandle;
				// The flag is set only when the first detail int equals this constant.
				downloadedScores[i].speedrunHardcore = (detailsContainer[0] == 1111638594);
			}
		}
		// Set even on failure, in which case scoreCount stays 0.
		finished = true;
	}

	static SteamDownloadRequest()
	{
		// Runs once before first use of the type, so every request shares this one buffer.
		detailsContainer = new int[DETAILS_MAX];
	}
}
