/*
 * Queues Steam leaderboard work and advances it from update, which walks one static list each for
 * uploads, score downloads and replay downloads. An upload runs a chain of Steam call results
 * (find or create the board, upload the score, then optionally write, share and attach a replay
 * file) and reports through finishedState; update then retries failures or queues three downloads
 * for that board. Finished downloads are copied into the base class's cached collections, and
 * replay downloads unpack the file into the Score itself. init must run before any queueing or
 * update, since the lists start null.
 */
using Steamworks;
using System.Collections.Generic;
using UnityEngine;
public class LeaderboardsSteamBackend : LeaderboardsBackend
{
    public const string buildVersionString = "_v8";

    /// <summary>
    /// Kept across init calls, unlike the download lists, so uploads queued earlier survive a
    /// re-init.
    /// </summary>
    private static List<SteamUploadRequest> uploadRequests;

    private static List<SteamDownloadRequest> downloadRequests;

    private static List<DownloadReplayRequest> downloadReplayRequests;

    /// <summary>
    /// Shared by every failed upload, so at most one failed request is re-queued per 0.5 s of
    /// unscaled time.
    /// </summary>
    private static float retryTimestamp = -1f;

    public static void init()
    {
        if (uploadRequests == null)
        {
            uploadRequests = new List<SteamUploadRequest>();
        }
        downloadRequests = new List<SteamDownloadRequest>();
        downloadReplayRequests = new List<DownloadReplayRequest>();
    }

    public static void update()
    {

        for (int i = 0; i < uploadRequests.Count;)
        {
            SteamUploadRequest uploadRequest = uploadRequests[i];
            // A successful upload queues downloads of all three board types for the same id and
            // prefix, passing the board handle Steam returned; a zero handle queues none.
            if (uploadRequest.finishedState == SteamUploadRequest.SUCCESS)
            {
                if (uploadRequest.leaderboard.m_SteamLeaderboard != 0)
                {
                    downloadRequests.Add(new SteamDownloadRequest(uploadRequest.uploadData.leaderboardId, uploadRequest.uploadData.leaderboardPrefix, LEADERBOARDS_TYPE_GLOBAL, uploadRequest.leaderboard));
                    downloadRequests.Add(new SteamDownloadRequest(uploadRequest.uploadData.leaderboardId, uploadRequest.uploadData.leaderboardPrefix, LEADERBOARDS_TYPE_GLOBAL_AROUND, uploadRequest.leaderboard));
                    downloadRequests.Add(new SteamDownloadRequest(uploadRequest.uploadData.leaderboardId, uploadRequest.uploadData.leaderboardPrefix, LEADERBOARDS_TYPE_FRIENDS, uploadRequest.leaderboard));
                }

                uploadRequests.RemoveAt(i);
            }
            else if (uploadRequest.finishedState == SteamUploadRequest.FAIL)
            {
                // A failed request waits in place until the shared timer allows, then is replaced
                // by a fresh request at the list end that restarts the whole Steam chain. Counters
                // 0 to 119 are retried, so one score gets at most 120 retries before being
                // dropped.
                if (Time.unscaledTime - retryTimestamp > 0.50f)
                {
                    retryTimestamp = Time.unscaledTime;
                    // i is not advanced because RemoveAt shifts the next request into slot i; the
                    // re-added copy is reached later in this pass but is not finished yet.
                    uploadRequests.RemoveAt(i);
                    if (uploadRequest.retryCounter < 120)
                    {
                        uploadRequests.Add(new SteamUploadRequest(uploadRequest.uploadData, uploadRequest.retryCounter + 1));
                    }
                }
                else
                {
                    i++;
                }
            }
            else
            {
                i++;
            }
        }

        for (int i = 0; i < downloadRequests.Count;)
        {
            SteamDownloadRequest downloadRequest = downloadRequests[i];
            if (downloadRequest.finished)
            {
                // retry stays true only if every listed player's info is already available;
                // RequestUserInformation returns true when it still has to fetch a name, which
                // keeps the request so names are copied again on the next update. With zero scores
                // the request is removed at once.
                bool retry = true;

                // The type index 0, 1 or 2 picks the board; for workshop prefixes the id does not
                // enter the cache key.
                Leaderboard leaderboardForDisplay = getLeaderboardFromPrefix((int)downloadRequest.leaderboardId, downloadRequest.leaderboardPrefix).leaderboards[downloadRequest.type];
                leaderboardForDisplay.responseTimestamp = Time.time;
                // Slots past scoreCount keep whatever they held; count, set below, marks how many
                // are current.
                for (int j = 0; j < downloadRequest.scoreCount; j++)
                {
                    SteamScore downloadedScore = downloadRequest.downloadedScores[j];
                    leaderboardForDisplay.scores[j].name = SteamFriends.GetFriendPersonaName(downloadedScore.id);
                    leaderboardForDisplay.scores[j].id = downloadedScore.id.m_SteamID;
                    leaderboardForDisplay.scores[j].time = downloadedScore.time;
                    leaderboardForDisplay.scores[j].place = downloadedScore.place;
                    leaderboardForDisplay.scores[j].replayUGC = downloadedScore.replayUGC;
                    leaderboardForDisplay.scores[j].hardcore = downloadedScore.speedrunHardcore;

                    if (SteamFriends.RequestUserInformation(downloadedScore.id,true))
                    {
                        retry = false;
                    }
                }

                leaderboardForDisplay.count = downloadRequest.scoreCount;
                if (retry)
                {
                    downloadRequests.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
            else
            {
                i++;
            }
        }

        for (int i = 0; i < downloadReplayRequests.Count;)
        {
            DownloadReplayRequest download = downloadReplayRequests[i];

            // The 3 s timeout, measured from construction, is checked before finished; a timed-out
            // request is rebuilt with retries plus one, up to 5 retries, and downloadScoreReplay
            // skips the rebuild if the replay has loaded meanwhile.
            if (Time.unscaledTime - download.timestamp > 3.0f)
            {
                downloadReplayRequests.RemoveAt(i);
                if (download.retries < 5)
                {
                    Debug.Log("Score retry");
                    downloadScoreReplay(download.score, download.retries + 1);
                }
            }
            else if (download.finished)
            {
                downloadReplayRequests.RemoveAt(i);
            }
            else
            {
                ++i;
            }
        }
    }

    public static bool isScoreCurrentUser(Score score)
    {
        // Compares the stored 64-bit id with the signed-in user's SteamID; false when Steam is not
        // initialized.
        return SteamManager.Initialized && (score.id == SteamUser.GetSteamID().m_SteamID);
    }

    public static bool areScoresFromSamePlayer(Score scoreA, Score scoreB)
    {
        return scoreA.id == scoreB.id;
    }

    public static void downloadScore(ulong leaderboardId, string leaderboardPrefix)
    {
        downloadRequests.Add(new SteamDownloadRequest(leaderboardId, leaderboardPrefix, LEADERBOARDS_TYPE_GLOBAL));
        downloadRequests.Add(new SteamDownloadRequest(leaderboardId, leaderboardPrefix, LEADERBOARDS_TYPE_GLOBAL_AROUND));
        downloadRequests.Add(new SteamDownloadRequest(leaderboardId, leaderboardPrefix, LEADERBOARDS_TYPE_FRIENDS));
    }

    public static void downloadScoreWorkshop(ulong leaderboardId, ulong leaderboardRev, string leaderboardPrefix)
    {
        downloadRequests.Add(new SteamDownloadRequest(leaderboardId, leaderboardRev, leaderboardPrefix, LEADERBOARDS_TYPE_GLOBAL));
        downloadRequests.Add(new SteamDownloadRequest(leaderboardId, leaderboardRev, leaderboardPrefix, LEADERBOARDS_TYPE_GLOBAL_AROUND));
        downloadRequests.Add(new SteamDownloadRequest(leaderboardId, leaderboardRev, leaderboardPrefix, LEADERBOARDS_TYPE_FRIENDS));
    }

    public static void uploadScore(ulong leaderboardId, string leaderboardPrefix, int scoreMilliseconds, byte[] data, byte[] replay)
    {
        // Non-endless scores under 500 ms are dropped without any request; endless scores pass any
        // value, including 0.
        if (!leaderboardPrefix.StartsWith(LEADERBOARD_TYPE_ENDLESS))
        {
            if (scoreMilliseconds < 500)
            {
                return;
            }
        }
        UploadRequestData uploadData = new UploadRequestData(leaderboardId, leaderboardPrefix, scoreMilliseconds, data, replay);
        uploadRequests.Add(new SteamUploadRequest(uploadData));
    }

    public static void uploadScoreWorkshop(ulong leaderboardId, ulong leaderboardRev, string leaderboardPrefix, int scoreMilliseconds, byte[] data, byte[] replay)
    {
        // No minimum check here; a nonzero revision gives a board name built from id and revision.
        UploadRequestData uploadData = new UploadRequestData(leaderboardId, leaderboardRev, leaderboardPrefix, scoreMilliseconds, data, replay);
        uploadRequests.Add(new SteamUploadRequest(uploadData));
    }

    public static void downloadScoreReplay(Score score, int retries = 0)
    {
        // Repeated calls for one replay handle queue only one pending download.
        for (int i = 0; i < downloadReplayRequests.Count; ++i)
        {
            if (downloadReplayRequests[i].score.replayUGC == score.replayUGC)
            {
                return;
            }
        }
        Debug.Log("Score Request");
        // Queues only when no session is loaded or the loaded one belongs to another handle; a
        // non-OK result resets replaySessionUGC to invalid, letting a later call try again.
        if (score.replaySessionUGC == Score.invalidReplayUGC || score.replaySessionUGC != score.replayUGC)
        {
            downloadReplayRequests.Add(new DownloadReplayRequest(score, retries));
        }
    }
}

/// <summary>
/// Starts its UGC download on construction; the Steam callback sets finished, and update removes
/// the request or rebuilds it on timeout.
/// </summary>
public class DownloadReplayRequest
{
    public bool finished;

    public Score score;

    public float timestamp;

    public int retries;

    public DownloadReplayRequest(Score score, int retries)
    {
        this.score = score;
        this.timestamp = Time.unscaledTime;
        this.retries = retries;

        UGCHandle_t remoteHandle = new UGCHandle_t(score.replayUGC);
        // A Score whose replayUGC is still the invalid default has nothing to fetch and finishes
        // at once.
        if (remoteHandle != UGCHandle_t.Invalid)
        {
            SteamAPICall_t hSteamAPICall = SteamRemoteStorage.UGCDownload(remoteHandle, 0u);
            CallResult<RemoteStorageDownloadUGCResult_t>.Create(replayDownloaded).Set(hSteamAPICall);
        }
        else
        {
            Debug.Log("Score doesn't have replay attached.");
            this.finished = true;
        }
    }

    private void replayDownloaded(RemoteStorageDownloadUGCResult_t callback, bool failure)
    {
        // On a transport failure neither replaySession nor replaySessionUGC changes, so a later
        // request can try again.
        if (failure)
        {
            Debug.Log("Failed download replay");
        }
        else
        {
            Debug.Log(callback.m_eResult);
            if (callback.m_eResult == EResult.k_EResultOK)
            {
                // Reads the whole file in one call sized from the callback, then copies replayUGC
                // into replaySessionUGC to mark the session as matching this handle.
                byte[] replayData = new byte[callback.m_nSizeInBytes];
                SteamRemoteStorage.UGCRead(callback.m_hFile, replayData, callback.m_nSizeInBytes, 0u, EUGCReadAction.k_EUGCRead_ContinueReadingUntilFinished);
                this.score.replaySession = Replay.unpackReplay(replayData);
                this.score.replaySessionUGC = this.score.replayUGC;
            }
            else
            {
                this.score.replaySessionUGC = Score.invalidReplayUGC;
            }
        }
        this.finished = true;
    }
}

/// <summary>
/// Holds everything needed to rebuild an upload, so a retry can start from scratch; leaderboardRev
/// 0 selects the non-workshop board name.
/// </summary>
public struct UploadRequestData
{

    public ulong leaderboardId;
    public ulong leaderboardRev;
    public string leaderboardPrefix;
    public int scoreMilliseconds;
    public byte[] data;
    public byte[] replay;

    public UploadRequestData(ulong leaderboardId, string leaderboardPrefix, int scoreMilliseconds, byte[] data, byte[] replay)
    {
        this.leaderboardId = leaderboardId;
        this.leaderboardRev = 0;
        this.leaderboardPrefix = leaderboardPrefix;
        this.scoreMilliseconds = scoreMilliseconds;
        this.data = data;
        this.replay = replay;
    }

    public UploadRequestData(ulong leaderboardId, ulong leaderboardRev, string leaderboardPrefix, int scoreMilliseconds, byte[] data, byte[] replay)
    {
        this.leaderboardId = leaderboardId;
        this.leaderboardRev = leaderboardRev;
        this.leaderboardPrefix = leaderboardPrefix;
        this.scoreMilliseconds = scoreMilliseconds;
        this.data = data;
        this.replay = replay;
    }
}

/// <summary>
/// One upload attempt: the constructor starts the find-or-create call and each callback starts the
/// next step, holding its CallResult in a field. finishedState stays NOT_FINISHED until a step
/// fails (FAIL) or the score is in and any replay is attached or abandoned (SUCCESS).
/// </summary>
public class SteamUploadRequest
{
    public const int NOT_FINISHED = 0;

    public const int SUCCESS = 1;

    public const int FAIL = 2;

    public UploadRequestData uploadData;

    public int finishedState;

    public SteamLeaderboard_t leaderboard;

    private CallResult<LeaderboardFindResult_t> leaderboardFindResult;

    private CallResult<LeaderboardScoreUploaded_t> leaderboardScoresResult;

    private CallResult<RemoteStorageFileShareResult_t> leaderboardsUGCUploadResult;

    private CallResult<LeaderboardUGCSet_t> leaderboardsUGCAttachResult;

    public int retryCounter;

    /// <summary>
    /// Per-byte XOR key for score details longer than four bytes.
    /// </summary>
    private static byte[] secret = System.Text.Encoding.ASCII.GetBytes("LEADERBOARD_SECRET_PLACEHOLDER");

    /// <summary>
    /// Count failed replay share and attach calls; they start at zero in each new request.
    /// </summary>
    private int scoreShareRetryCounter;
    private int attachRetryCounter;

    private UGCHandle_t ugcHandle;

    public SteamUploadRequest(UploadRequestData uploadData, int retryCount = 0)
    {
        this.uploadData = uploadData;
        this.retryCounter = retryCount;
        ELeaderboardSortMethod sortMethodtype = ELeaderboardSortMethod.k_ELeaderboardSortMethodAscending;
        ELeaderboardDisplayType displayType = ELeaderboardDisplayType.k_ELeaderboardDisplayTypeTimeMilliSeconds;
        // Endless boards sort descending and show plain numbers; all others sort ascending as
        // millisecond times, so lower is better.
        if (uploadData.leaderboardPrefix.StartsWith("endless"))
        {
            sortMethodtype = ELeaderboardSortMethod.k_ELeaderboardSortMethodDescending;
            displayType = ELeaderboardDisplayType.k_ELeaderboardDisplayTypeNumeric;
        }
        SteamAPICall_t hSteamAPICall = SteamUserStats.FindOrCreateLeaderboard(leaderboardName(), sortMethodtype, displayType);
        leaderboardFindResult = CallResult<LeaderboardFindResult_t>.Create(leaderboardFoundOrCreated);
        leaderboardFindResult.Set(hSteamAPICall);
    }

    /// <summary>
    /// Example: prefix "zone-beers", id 3, rev 0 gives "zone-beers3_v8"; workshop id 55 with rev 2
    /// gives "workshop-level552" with "_" before the 2, i.e. "workshop-level55_2".
    /// </summary>
    private string leaderboardName()
    {
        if (uploadData.leaderboardRev != 0)
        {
            return uploadData.leaderboardPrefix + uploadData.leaderboardId + "_" + uploadData.leaderboardRev;
        }
        else if (LevelSelector.season7)
        {
            return uploadData.leaderboardPrefix + uploadData.leaderboardId + "_v8";
        }
        else
        {
            return uploadData.leaderboardPrefix + uploadData.leaderboardId + "_v8";
        }
    }

    /// <summary>
    /// Pads to a multiple of four with zeros, XORs each original byte with the static key and the
    /// given bytes, both cycled, then packs each four bytes into one int in BitConverter's platform
    /// byte order. Example: 6 bytes become 8, so 2 ints, with the two padding bytes left as 0.
    /// </summary>
    private static int[] convertBytesToSteamFormat(byte[] data, byte[] encoding)
    {
        int len = (int)Mathf.Ceil(data.Length / 4f) * 4;
        byte[] res = new byte[len];
        for (int i2 = 0; i2 < data.Length; i2++)
        {
            res[i2] = (byte)((data[i2] ^ secret[i2 % secret.Length]) ^ encoding[i2 % encoding.Length]);
        }
        int[] conv = new int[len / 4];
        for (int i3 = 0; i3 < conv.Length; i3++)
        {
            conv[i3] = System.BitConverter.ToInt32(res, i3 * 4);
        }
        return conv;
    }

    /// <summary>
    /// Same packing without XOR; four-byte data becomes exactly one int.
    /// </summary>
    private static int[] convertBytesToSteamFormatNoEncoding(byte[] data)
    {
        int len = (int)Mathf.Ceil(data.Length / 4f) * 4;
        byte[] res = new byte[len];
        for (int i2 = 0; i2 < data.Length; i2++)
        {
            res[i2] = data[i2];
        }
        int[] conv = new int[len / 4];
        for (int i3 = 0; i3 < conv.Length; i3++)
        {
            conv[i3] = System.BitConverter.ToInt32(res, i3 * 4);
        }
        return conv;
    }

    private void leaderboardFoundOrCreated(LeaderboardFindResult_t callback, bool failure)
    {
        // Fails on a transport error or when Steam found no board; update then retries the whole
        // request.
        if (!(callback.m_bLeaderboardFound != 0) || failure)
        {
            Debug.Log("There was an error retrieving the leaderboard for " + this.leaderboardName());
            this.finishedState = FAIL;
            return;
        }
        Debug.Log("DEL. leaderboardFoundOrCreated");
        // With KeepBest, Steam keeps the player's existing entry when it is better under the
        // board's sort order.
        ELeaderboardUploadScoreMethod uploadScoreMethod = ELeaderboardUploadScoreMethod.k_ELeaderboardUploadScoreMethodKeepBest;
        int[] details = null;
        int count = 0;
        if (uploadData.data != null)
        {
            if (uploadData.data.Length == 4)
            {
                details = convertBytesToSteamFormatNoEncoding(uploadData.data);
            }
            else
            {
                // Longer data is keyed with the local user's 8-byte SteamID from BitConverter, so
                // the encoding differs per player.
                details = convertBytesToSteamFormat(uploadData.data, System.BitConverter.GetBytes(SteamUser.GetSteamID().m_SteamID));
            }
            count = details.Length;
        }
        SteamAPICall_t hSteamAPICall = SteamUserStats.UploadLeaderboardScore(callback.m_hSteamLeaderboard, uploadScoreMethod, uploadData.scoreMilliseconds, details, count);
        this.leaderboardScoresResult = CallResult<LeaderboardScoreUploaded_t>.Create(leaderboardScoreUploaded);
        this.leaderboardScoresResult.Set(hSteamAPICall);
    }

    private void leaderboardScoreUploaded(LeaderboardScoreUploaded_t callback, bool failure)
    {
        if (!(callback.m_bSuccess == 1) | failure)
        {
            Debug.Log("There was an error uploading the player " + SeumSteam.playerName + "'s score for " + this.leaderboardName());
            this.finishedState = FAIL;
            return;
        }
        Debug.Log("DEL. leaderboardScoreUploaded " + callback.m_bScoreChanged);
        this.leaderboard = callback.m_hSteamLeaderboard;
        this.finishedState = SUCCESS;
        // A replay is written only when Steam reports the stored score changed; otherwise the
        // request ends as SUCCESS here.
        if (callback.m_bScoreChanged == 1 && uploadData.replay != null)
        {
            Debug.Log("DEL. callback.m_bScoreChanged == 1");
            string filename = this.leaderboardName() + ".rep";
            Debug.Log("Trying to write: " + filename + uploadData.replay.Length);
            if (SteamRemoteStorage.FileWrite(filename, uploadData.replay, uploadData.replay.Length))
            {
                // Back to NOT_FINISHED so update keeps the request, and its downloads wait, until
                // sharing and attaching end; if FileWrite fails, the upload still counts as
                // SUCCESS.
                finishedState = NOT_FINISHED;
                Debug.Log("DEL. " + filename);
                SteamAPICall_t hSteamAPICall = SteamRemoteStorage.FileShare(filename);
                Debug.Log((hSteamAPICall == SteamAPICall_t.Invalid) ? "Invalid" : "Valid");
                this.leaderboardsUGCUploadResult = CallResult<RemoteStorageFileShareResult_t>.Create(shareLeaderboards);
                this.leaderboardsUGCUploadResult.Set(hSteamAPICall);
                return;
            }
            Debug.Log("SteamRemoteStorage.FileWrite Failed: " + filename);
        }
    }

    private void shareLeaderboards(RemoteStorageFileShareResult_t callback, bool failure)
    {
        if (failure)
        {
            // Post-increment: failures at counter 0 to 5 share again and the seventh gives up,
            // still reporting SUCCESS since the score itself is uploaded.
            if (this.scoreShareRetryCounter++ > 5)
            {
                Debug.Log("Failed uploading UGC for leaderboards");
                this.finishedState = SUCCESS;
                return;
            }
            string filename = this.leaderboardName() + ".rep";
            SteamAPICall_t hSteamAPICall = SteamRemoteStorage.FileShare(filename);
            this.leaderboardsUGCUploadResult = CallResult<RemoteStorageFileShareResult_t>.Create(shareLeaderboards);
            this.leaderboardsUGCUploadResult.Set(hSteamAPICall);
            return;
        }
        Debug.Log("DEL. shareLeaderboards");
        // The shared file's handle is kept so attach retries can reuse it.
        this.ugcHandle = callback.m_hFile;
        SteamAPICall_t hSteamAPICall2 = SteamUserStats.AttachLeaderboardUGC(this.leaderboard, this.ugcHandle);
        this.leaderboardsUGCAttachResult = CallResult<LeaderboardUGCSet_t>.Create(leaderboardsUGCAttached);
        this.leaderboardsUGCAttachResult.Set(hSteamAPICall2);
    }

    private void leaderboardsUGCAttached(LeaderboardUGCSet_t callback, bool failure)
    {
        if (failure)
        {
            // Same limit as sharing: up to six re-attaches, then SUCCESS without a replay.
            if (this.attachRetryCounter++ > 5)
            {
                Debug.Log("Failed attaching UGC to leaderboards.");
                this.finishedState = SUCCESS;
                return;
            }
            SteamAPICall_t hSteamAPICall = SteamUserStats.AttachLeaderboardUGC(this.leaderboard, ugcHandle);
            this.leaderboardsUGCAttachResult = CallResult<LeaderboardUGCSet_t>.Create(leaderboardsUGCAttached);
            this.leaderboardsUGCAttachResult.Set(hSteamAPICall);
            return;
        }
        Debug.Log("DEL. leaderboardsUGCAttached");
        this.finishedState = SUCCESS;
    }
}
