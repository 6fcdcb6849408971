using UnityEngine;

/// <summary>
/// The hidden collectible of a level. The object also carries a CollisionRule whose collectible
/// is TAUNT; GameManager.collectTaunt reads type when the player takes it.
/// </summary>
public class Taunt : MonoBehaviour {
    /// <summary>
    /// 0 beer, 1 bacon strip, 2 present.
    /// </summary>
    public int type = 0;

    /// <summary>
    /// The bacon strips are the taunts of the taunt slot on the first eight floors, plus level 149
    /// (the nine LevelSelector.baconStripsFound counts).
    /// </summary>
    static public bool isBacon(int level) {
        if (level == 149) {
            return true;
        }
        for (var i = 0; i < LevelSelector.levelMapping.Length - 1; i++) {
            if (LevelSelector.levelMapping[i][LevelSelector.SLOT_TAUNT] == level) {
                return true;
            }
        }
        return false;
    }
}
