using UnityEngine;

/// <summary>
/// A hidden spot of a level. Reaching it marks the level's peak as found (counted in the bonus
/// stats over MainMenu.peakLocations).
/// </summary>
public class Peak : MonoBehaviour {
    public void activatePeek() {
        var levelData = Game.getCurrentLevelData();
        if (levelData.peakFound) {
            return;
        }
        levelData.peakFound = true;
        Accounts.flushGameData();
        AudioManager.play2DSound(AudioManager.sounds2D.taskCompleted);
    }
}
