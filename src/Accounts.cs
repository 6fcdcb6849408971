using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

/// <summary>
/// The player's saved game: one account per id, each in its own file under
/// Application.persistentDataPath/Accounts, written with BinaryFormatter.
/// </summary>
public class Accounts {
    public const int KILLED_BY_SQUASH = 1 << 0;
    public const int KILLED_BY_SAW = 1 << 1;
    public const int KILLED_BY_AXE = 1 << 2;
    public const int KILLED_BY_MOVING_SPIKES = 1 << 3;
    public const int KILLED_BY_DART = 1 << 4;
    public const int KILLED_BY_OWN_FIREBALL = 1 << 5;
    public const int KILLED_BY_MINE = 1 << 6;
    public const int KILLED_BY_SPIKES = 1 << 7;
    public const int KILLED_BY_LAVA = 1 << 8;
    public const int KILLED_BY_ALL = (1 << 9) - 1;

    public const int POWERUP_PICKED_GRAVITY = 1 << 0;
    public const int POWERUP_PICKED_TELEPORT = 1 << 1;
    public const int POWERUP_PICKED_SPLIT = 1 << 2;
    public const int POWERUP_PICKED_SPAWN = 1 << 3;
    public const int POWERUP_PICKED_ALL = (1 << 4) - 1;

    const string DEFAULT_ACCOUNT_ID = "default";
    const string DEFAULT_PLAYER_NAME = "Player";

    [Serializable]
    public class Account {
        public string name;
        public string id;

        /// <summary>
        /// Whole seconds spent in levels.
        /// </summary>
        public ulong playTime = 0;

        /// <summary>
        /// The level played last; the campaign starts at the first level of floor 1.
        /// </summary>
        public int lastLevel = 61;

        /// <summary>
        /// 0 intro not seen, 1 elevator ride playing, 2 landed, 3 done.
        /// </summary>
        public int introData = 0;
        public bool playedDLC1Intro = false;
        public bool playedDLC1Soundtrack = false;
        public bool bigFrameDropDetected = false;

        /// <summary>
        /// KILLED_BY_* bits of every way the player has died.
        /// </summary>
        public int killedBy = 0;

        /// <summary>
        /// POWERUP_PICKED_* bits of every powerup the player has picked up.
        /// </summary>
        public int powerupsPickedUp = 0;

        public int skullsNormal = 0;
        public int skullsUber = 0;
        public int taunts = 0;
        public int fireballsShotCount = 0;
        public int jumpCount = 0;

        public LevelData[] levels;
        public List<WorkshopLevelData> workshopLevels = new List<WorkshopLevelData>();

        public Dictionary<string, SpeedrunData> speedrunDataCollection = new Dictionary<string, SpeedrunData>();
        public Dictionary<string, SpeedrunSubscores> speedrunSubscoresCollection = new Dictionary<string, SpeedrunSubscores>();

        // Per-mode speedrun records of older saves, adopted by Speedrun when a mode without a
        // mutator has no entry in the collections yet. New accounts have none.
        public SpeedrunData game;
        public SpeedrunData gameBeer;
        public List<SpeedrunData> zones;
        public List<SpeedrunData> zonesBeer;
        public SpeedrunSubscores gameSubscores;
        public SpeedrunSubscores gameBeerSubscores;
        public List<SpeedrunSubscores> zonesSubscores;
        public List<SpeedrunSubscores> zonesBeerSubscores;

        public Account(string name, string id) {
            this.name = name;
            this.id = id;
            levels = new LevelData[LevelMetadata.LEVEL_COUNT];
            for (int i = 0; i < LevelMetadata.LEVEL_COUNT; i++) {
                levels[i] = new LevelData();
            }
        }
    }

    static public Account current;

    static string accountsFolder() {
        return System.IO.Path.Combine(Application.persistentDataPath, "Accounts");
    }

    static string accountPath(string id) {
        return System.IO.Path.Combine(accountsFolder(), id + ".sav");
    }

    static Account load(string path) {
        using (FileStream stream = File.OpenRead(path)) {
            return (Account)new BinaryFormatter().Deserialize(stream);
        }
    }

    /// <summary>
    /// Loads the saved account with this id, or makes a new one. The name is updated to the given
    /// one, since the player may have renamed themselves.
    /// </summary>
    static public Account useAccount(string name, string id) {
        string path = accountPath(id);
        Account account;
        if (File.Exists(path)) {
            account = load(path);
            account.name = name;
        } else {
            account = new Account(name, id);
        }
        return account;
    }

    /// <summary>
    /// Without Steam: the most recently saved account, or a new default one when there is none.
    /// </summary>
    static public Account tryToPickAGoodAccount() {
        string folder = accountsFolder();
        if (Directory.Exists(folder)) {
            string newest = null;
            foreach (string path in Directory.GetFiles(folder, "*.sav")) {
                if (newest == null || File.GetLastWriteTimeUtc(path) > File.GetLastWriteTimeUtc(newest)) {
                    newest = path;
                }
            }
            if (newest != null) {
                return load(newest);
            }
        }
        return new Account(DEFAULT_PLAYER_NAME, DEFAULT_ACCOUNT_ID);
    }

    static public string getPlayerName() {
        return current.name;
    }

    /// <summary>
    /// Writes the current account to its file.
    /// </summary>
    static public void flushGameData() {
        Directory.CreateDirectory(accountsFolder());
        using (FileStream stream = File.Create(accountPath(current.id))) {
            new BinaryFormatter().Serialize(stream, current);
        }
    }
}
