// Stand-in for Steamworks.NET's SteamUserStats: leaderboards (find or create, upload keeping the
// best, with details, download global / around-user / friends ranges, attach a
// shared file) and the local user's stats and achievements, all kept in the store (SteamStore.cs).
// Friends are the local user alone.
using System;
using System.Collections.Generic;
using System.IO;

namespace Steamworks {
    public static class SteamUserStats {
        const int detailsMax = 64;

        class DownloadedEntry {
            public LeaderboardEntry_t entry;
            public int[] details;
        }

        static Dictionary<ulong, List<DownloadedEntry>> downloads = new Dictionary<ulong, List<DownloadedEntry>>();
        static ulong lastDownload = 0;

        static string boardsFile() {
            return SteamStore.path("leaderboards", "boards.txt");
        }

        static string boardFile(SteamLeaderboard_t board) {
            return SteamStore.path("leaderboards", board.m_SteamLeaderboard + ".json");
        }

        static LeaderboardData readBoard(SteamLeaderboard_t board) {
            return SteamStore.read<LeaderboardData>(boardFile(board));
        }

        // The board's entries, best first by its sort; the first to reach a score ranks first.
        static List<LeaderboardEntryData> ranked(LeaderboardData board) {
            List<LeaderboardEntryData> entries = new List<LeaderboardEntryData>(board.entries);
            entries.Sort(delegate(LeaderboardEntryData a, LeaderboardEntryData b) {
                int order = a.score.CompareTo(b.score);
                if (board.sort == ELeaderboardSortMethod.k_ELeaderboardSortMethodDescending) {
                    order = -order;
                }
                return order != 0 ? order : a.time.CompareTo(b.time);
            });
            return entries;
        }

        public static SteamAPICall_t FindOrCreateLeaderboard(string pchLeaderboardName, ELeaderboardSortMethod eLeaderboardSortMethod, ELeaderboardDisplayType eLeaderboardDisplayType) {
            string file = boardsFile();
            List<string> names = new List<string>();
            if (File.Exists(file)) {
                names.AddRange(File.ReadAllLines(file));
            }
            int index = names.IndexOf(pchLeaderboardName);
            if (index < 0) {
                names.Add(pchLeaderboardName);
                index = names.Count - 1;
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllLines(file, names);
                LeaderboardData data = new LeaderboardData();
                data.sort = eLeaderboardSortMethod;
                data.display = eLeaderboardDisplayType;
                SteamStore.write(boardFile(new SteamLeaderboard_t((ulong)index + 1)), data);
            }
            LeaderboardFindResult_t result = new LeaderboardFindResult_t();
            result.m_hSteamLeaderboard = new SteamLeaderboard_t((ulong)index + 1);
            result.m_bLeaderboardFound = 1;
            return SteamAPI.post(result);
        }

        public static SteamAPICall_t UploadLeaderboardScore(SteamLeaderboard_t hSteamLeaderboard, ELeaderboardUploadScoreMethod eLeaderboardUploadScoreMethod, int nScore, int[] pScoreDetails, int cScoreDetailsCount) {
            LeaderboardScoreUploaded_t result = new LeaderboardScoreUploaded_t();
            result.m_hSteamLeaderboard = hSteamLeaderboard;
            LeaderboardData board = readBoard(hSteamLeaderboard);
            if (board == null) {
                return SteamAPI.post(result);
            }
            LeaderboardEntryData entry = board.entries.Find(e => e.user == SteamStore.user);
            bool changed;
            if (entry == null) {
                entry = new LeaderboardEntryData();
                entry.user = SteamStore.user;
                board.entries.Add(entry);
                changed = true;
            } else if (board.sort == ELeaderboardSortMethod.k_ELeaderboardSortMethodDescending) {
                changed = nScore > entry.score;
            } else {
                changed = nScore < entry.score;
            }
            // Every upload keeps the best (the scripts ask for nothing else). A new score drops the
            // file attached to the old one.
            if (changed) {
                int count = Math.Min(Math.Min(cScoreDetailsCount, detailsMax), pScoreDetails == null ? 0 : pScoreDetails.Length);
                entry.details = new int[count];
                if (count > 0) {
                    Array.Copy(pScoreDetails, entry.details, count);
                }
                entry.score = nScore;
                entry.time = DateTime.UtcNow.Ticks;
                entry.ugc = UGCHandle_t.Invalid.m_UGCHandle;
            }
            SteamStore.write(boardFile(hSteamLeaderboard), board);
            result.m_bSuccess = 1;
            result.m_bScoreChanged = (byte)(changed ? 1 : 0);
            return SteamAPI.post(result);
        }

        public static SteamAPICall_t DownloadLeaderboardEntries(SteamLeaderboard_t hSteamLeaderboard, ELeaderboardDataRequest eLeaderboardDataRequest, int nRangeStart, int nRangeEnd) {
            List<DownloadedEntry> found = new List<DownloadedEntry>();
            LeaderboardData board = readBoard(hSteamLeaderboard);
            if (board != null) {
                List<LeaderboardEntryData> entries = ranked(board);
                int userRank = entries.FindIndex(e => e.user == SteamStore.user) + 1;
                int first = nRangeStart;
                int last = nRangeEnd;
                if (eLeaderboardDataRequest == ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobalAroundUser) {
                    first = userRank == 0 ? 1 : userRank + nRangeStart;
                    last = userRank == 0 ? 0 : userRank + nRangeEnd;
                } else if (eLeaderboardDataRequest == ELeaderboardDataRequest.k_ELeaderboardDataRequestFriends) {
                    first = userRank == 0 ? 1 : userRank;
                    last = userRank == 0 ? 0 : userRank;
                }
                for (int rank = Math.Max(first, 1); rank <= Math.Min(last, entries.Count); rank++) {
                    LeaderboardEntryData data = entries[rank - 1];
                    DownloadedEntry downloaded = new DownloadedEntry();
                    downloaded.entry.m_steamIDUser = new CSteamID(data.user);
                    downloaded.entry.m_nGlobalRank = rank;
                    downloaded.entry.m_nScore = data.score;
                    downloaded.entry.m_hUGC = new UGCHandle_t(data.ugc);
                    downloaded.details = data.details;
                    found.Add(downloaded);
                }
            }
            SteamLeaderboardEntries_t handle = new SteamLeaderboardEntries_t(++lastDownload);
            downloads[handle.m_SteamLeaderboardEntries] = found;
            LeaderboardScoresDownloaded_t result = new LeaderboardScoresDownloaded_t();
            result.m_hSteamLeaderboardEntries = handle;
            result.m_cEntryCount = found.Count;
            return SteamAPI.post(result);
        }

        // Declared with ref, as the scripts call it (Steamworks.NET has out).
        public static bool GetDownloadedLeaderboardEntry(SteamLeaderboardEntries_t hSteamLeaderboardEntries, int index, ref LeaderboardEntry_t pLeaderboardEntry, int[] pDetails, int cDetailsMax) {
            List<DownloadedEntry> found;
            if (!downloads.TryGetValue(hSteamLeaderboardEntries.m_SteamLeaderboardEntries, out found) || index < 0 || index >= found.Count) {
                pLeaderboardEntry = default(LeaderboardEntry_t);
                return false;
            }
            pLeaderboardEntry = found[index].entry;
            if (pDetails != null) {
                int count = Math.Min(Math.Min(cDetailsMax, pDetails.Length), found[index].details.Length);
                Array.Copy(found[index].details, pDetails, count);
            }
            return true;
        }

        public static SteamAPICall_t AttachLeaderboardUGC(SteamLeaderboard_t hSteamLeaderboard, UGCHandle_t hUGC) {
            LeaderboardData board = readBoard(hSteamLeaderboard);
            if (board != null) {
                LeaderboardEntryData entry = board.entries.Find(e => e.user == SteamStore.user);
                if (entry != null) {
                    entry.ugc = hUGC.m_UGCHandle;
                    SteamStore.write(boardFile(hSteamLeaderboard), board);
                }
            }
            // The posted result keeps every field at its default, unlike Steamworks, which fills
            // in the board handle and a result code.
            return SteamAPI.post(new LeaderboardUGCSet_t());
        }

        // Stats and achievements of the local user: kept in the store as soon as they are set.
        static string statsFile() {
            return SteamStore.path("users", SteamStore.user.ToString(), "stats.json");
        }

        static StatsData readStats() {
            StatsData stats = SteamStore.read<StatsData>(statsFile());
            return stats != null ? stats : new StatsData();
        }

        /// <summary>
        /// For a stat never set this gives 0 and still returns true, unlike Steamworks, which
        /// returns false for a stat the game does not define.
        /// </summary>
        public static bool GetStat(string pchName, out int pData) {
            readStats().stats.TryGetValue(pchName, out pData);
            return true;
        }

        /// <summary>
        /// Any name is stored and gives true, unlike Steamworks, which returns false for a stat not
        /// defined for the game.
        /// </summary>
        public static bool SetStat(string pchName, int nData) {
            StatsData stats = readStats();
            stats.stats[pchName] = nData;
            SteamStore.write(statsFile(), stats);
            return true;
        }

        /// <summary>
        /// Any name is recorded, unlike Steamworks, which returns false for an achievement the game
        /// does not define.
        /// </summary>
        public static bool SetAchievement(string pchName) {
            StatsData stats = readStats();
            if (!stats.achievements.Contains(pchName)) {
                stats.achievements.Add(pchName);
                SteamStore.write(statsFile(), stats);
            }
            return true;
        }

        /// <summary>
        /// Posts no UserStatsStored_t, unlike Steamworks, which sends the changed stats to the
        /// server and then posts that callback.
        /// </summary>
        public static bool StoreStats() {
            return true;
        }
    }
}
