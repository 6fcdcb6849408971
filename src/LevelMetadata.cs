using UnityEngine;

/// <summary>
/// The fixed facts of every level slot (200): skull times, where the level and its environment are
/// placed, and which floor (zone) holds it. Slot 197 is the editor test level, 198 the editor or
/// workshop level (rebuilt from its file on load), 199 endless mode, 118 the hub.
/// </summary>
public class LevelMetadata {
    public const int LEVEL_COUNT = 200;

    /// <summary>
    /// Helliku levels whose beer unlocks a reward.
    /// </summary>
    public const int HELLIKU_DRUNK_MODE = 147;
    public const int HELLIKU_F6_GESTURE = 148;

    /// <summary>
    /// Environment prefabs, named "Hell" + index (levels keep the index as environmentId).
    /// Index 0 is the default for levels on no floor; the last one belongs to the DLC.
    /// </summary>
    static public string[] environments = new string[] {
        "Hell0", "Hell1", "Hell2", "Hell3", "Hell4", "Hell5", "Hell6", "Hell7"
    };

    // Skull times of a level, as in a new editor level.
    const int DEFAULT_NORMAL_TIME = 9999;
    const int DEFAULT_UBER_TIME = 6666;

    public class Record {
        public string name;

        /// <summary>
        /// Skull time in milliseconds.
        /// </summary>
        public int normalTime;

        /// <summary>
        /// Uber skull time in milliseconds.
        /// </summary>
        public int uberTime;

        public Vector3 position;
        public Quaternion environmentRotation;

        /// <summary>
        /// Index into environments, or -1 to use the floor's environment.
        /// </summary>
        public int environmentId;

        public bool hasTaunt;

        /// <summary>
        /// 1-based floor of the level; 0 when it is on no floor.
        /// </summary>
        public int zone = 0;

        public Record(string name, int normalTime, int uberTime, Vector3 position, Quaternion environmentRotation, int environmentId, bool hasTaunt) {
            this.name = name;
            this.normalTime = normalTime;
            this.uberTime = uberTime;
            this.position = position;
            this.environmentRotation = environmentRotation;
            this.environmentId = environmentId;
            this.hasTaunt = hasTaunt;
        }
    }

    static public Record[] levels;

    /// <summary>
    /// Builds the level table once.
    /// </summary>
    static public void init() {
        if (levels != null) return;

        levels = new Record[LEVEL_COUNT];
        for (int i = 0; i < LEVEL_COUNT; i++) {
            levels[i] = new Record("Level " + i, DEFAULT_NORMAL_TIME, DEFAULT_UBER_TIME, Vector3.zero, Quaternion.identity, -1, true);
        }

        // Floors of the campaign, and the floors of each DLC.
        for (int floor = 0; floor < LevelSelector.levelMapping.Length; floor++) {
            foreach (int level in LevelSelector.levelMapping[floor]) {
                levels[level].zone = floor + 1;
            }
        }
        foreach (int[][] dlcFloors in LevelSelector.dlcLevels) {
            for (int floor = 0; floor < dlcFloors.Length; floor++) {
                foreach (int level in dlcFloors[floor]) {
                    levels[level].zone = floor + 1;
                }
            }
        }
        // Each extended-play campaign is a single floor.
        foreach (int[] epFloor in LevelSelector.epLevels) {
            foreach (int level in epFloor) {
                levels[level].zone = 1;
            }
        }
    }
}
